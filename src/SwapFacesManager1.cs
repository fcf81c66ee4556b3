/*
 * Runs a timed 3×3 pick-the-right-face game: every three seconds Check reshuffles the grid so each
 * row, or each column, holds exactly one Face2 among Face1 sprites, then re-enables all nine
 * buttons. Each CheckButton handler scores a point for Face2 or costs a life for Face1, marks its
 * cell with Tick or Cross and disables it until the next shuffle. SetCountText refreshes the
 * score, lives and best-score labels and saves a new best to PlayerPrefs. Two one-second repeats
 * drive the shuffle countdown and a 60-second round timer, and losing all lives or running out of
 * round time hides Player.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// RequireComponent makes Unity add an AudioSource, so the GetComponent in Awake finds one for clip
/// playback.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SwapFacesManager1 : MonoBehaviour
{
    /// <summary>
    /// Candy plays at volume 0.7 on a correct pick, Monster at 0.5 on a wrong one.
    /// </summary>
    public AudioClip Candy;
    public AudioClip Monster;
    AudioSource audioSource;

    /// <summary>
    /// count and life are static, so they are shared by every instance and outlive a scene reload;
    /// Awake resets them to 0 and 3 whenever the component starts.
    /// </summary>
    private static int count = 0;
    private static int life = 3;
    public GameObject Player;
    /// <summary>
    /// Per the header, Face1 is the wrong face that costs a life when clicked and Face2 the right
    /// one that scores; Cross and Tick replace a clicked cell to show the result.
    /// </summary>
    [Header("1 = Errado / 2 = Certo")]
    public Sprite Face1;
    public Sprite Face2;
    public Sprite Cross;
    public Sprite Tick;

    /// <summary>
    /// SwapFaces1 treats imagem1–3, 4–6 and 7–9 as rows and SwapFaces2 treats 1-4-7, 2-5-8 and
    /// 3-6-9 as columns; each image's object must also carry a Button for Check and the click
    /// handlers.
    /// </summary>
    [Header("Botões")]
    public Image imagem1;
    public Image imagem2;
    public Image imagem3;
    public Image imagem4;
    public Image imagem5;
    public Image imagem6;
    public Image imagem7;
    public Image imagem8;
    public Image imagem9;

    public Text countText;
    public Text lifeText;
    public Text finalScore;
    public Text highScoreText;
    /// <summary>
    /// highScore caches the PlayerPrefs "HighScore" key and is re-read after each write, so the
    /// label shows the stored value.
    /// </summary>
    private static int highScore;
    /// <summary>
    /// candyTotalOnScene rises by three per shuffle, one per Face2 placed, and drops by one per
    /// correct pick.
    /// </summary>
    private static int candyTotalOnScene;

    /// <summary>
    /// Each RandomValue holds the 1-based position of Face2 within its row or column; the Prev
    /// copies force the next shuffle to move it.
    /// </summary>
    private int RandomValue1;
    private int RandomValue2;
    private int RandomValue3;
    private int PrevRandomValue1;
    private int PrevRandomValue2;
    private int PrevRandomValue3;

    /// <summary>
    /// ChangeGrid picks the layout for the next shuffle: 1 means rows through SwapFaces1, any other
    /// value columns through SwapFaces2.
    /// </summary>
    public int ChangeGrid;
    /// <summary>
    /// ResetTimer counts the seconds shown until the next shuffle; RoundTimer is the round length
    /// in seconds.
    /// </summary>
    private float ResetTimer = 3;

    private float RoundTimer = 60;
    public Text ResetTimerText;
    public Text EndEndGamerText;

    void Awake()
    {
        // The statics survive scene reloads, so they are reset here, and timeScale is restored in
        // case an earlier game over left it at 0.
        life = 3;
        count = 0;
        Time.timeScale = 1;

        // Integer Random.Range excludes the maximum, so this yields 0 or 1.
        ChangeGrid = Random.Range(0, 2);
        // Check runs at once and then every 3 seconds, matching ResetTimer's 3-second cycle;
        // RefreshPos and EndGame tick every second.
        InvokeRepeating("Check", 0, 3);
        InvokeRepeating("RefreshPos", 0, 1);
        InvokeRepeating("EndGame", 0, 1);
        SetCountText();
        audioSource = GetComponent<AudioSource>();
        highScore = PlayerPrefs.GetInt("HighScore", 0);
    }

    void FixedUpdate()
    {

    }
    public void SwapFaces1()
    {
        // Keep the last positions so the loops below can reroll a repeat; on the very first
        // shuffle the Prev values are 0, which no roll can equal, so nothing is rerolled.
        PrevRandomValue1 = RandomValue1;
        PrevRandomValue2 = RandomValue2;
        PrevRandomValue3 = RandomValue3;

        // Range(1, 4) gives 1, 2 or 3.
        RandomValue1 = Random.Range(1, 4);
        RandomValue2 = Random.Range(1, 4);
        RandomValue3 = Random.Range(1, 4);

        // Each loop rerolls until the position differs from the previous one; every reroll has a
        // 2-in-3 chance of ending the loop.
        while (PrevRandomValue1 == RandomValue1)
        {
            RandomValue1 = Random.Range(1, 4);
        }

        while (PrevRandomValue2 == RandomValue2)
        {
            RandomValue2 = Random.Range(1, 4);
        }
        while (PrevRandomValue3 == RandomValue3)
        {
            RandomValue3 = Random.Range(1, 4);
        }

        // Example: RandomValue1 = 2 puts Face2 on imagem2 and Face1 on imagem1 and imagem3. The
        // chained assignment also sets this object's own SpriteRenderer, so one must exist on it
        // or GetComponent returns null.
        if (RandomValue1 == 1)
        {
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue1 == 2)
        {
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue1 == 3)
        {
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
        }

        // Same pattern for the second row, imagem4–6, driven by RandomValue2, then the third row,
        // imagem7–9, by RandomValue3.
        if (RandomValue2 == 1)
        {
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue2 == 2)
        {
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue2 == 3)
        {
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
        }

        if (RandomValue3 == 1)
        {
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue3 == 2)
        {
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue3 == 3)
        {
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
        }
    }

     /// <summary>
     /// Same as SwapFaces1, but each RandomValue places Face2 within a column: RandomValue1 chooses
     /// among imagem1, 4 and 7, RandomValue2 among 2, 5 and 8, RandomValue3 among 3, 6 and 9.
     /// Because both methods share the Prev fields, each index always differs from the last
     /// shuffle's, whichever layout that one used.
     /// </summary>
     public void SwapFaces2()
    {
        PrevRandomValue1 = RandomValue1;
        PrevRandomValue2 = RandomValue2;
        PrevRandomValue3 = RandomValue3;

        RandomValue1 = Random.Range(1, 4);
        RandomValue2 = Random.Range(1, 4);
        RandomValue3 = Random.Range(1, 4);

        while (PrevRandomValue1 == RandomValue1)
        {
            RandomValue1 = Random.Range(1, 4);
        }

        while (PrevRandomValue2 == RandomValue2)
        {
            RandomValue2 = Random.Range(1, 4);
        }
        while (PrevRandomValue3 == RandomValue3)
        {
            RandomValue3 = Random.Range(1, 4);
        }

        // Example: RandomValue1 = 3 gives Face1 on imagem1 and imagem4 and Face2 on imagem7.
        if (RandomValue1 == 1)
        {
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue1 == 2)
        {
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue1 == 3)
        {
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
        }

        if (RandomValue2 == 1)
        {
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue2 == 2)
        {
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue2 == 3)
        {
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
        }

        if (RandomValue3 == 1)
        {
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue3 == 2)
        {
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
        }
        if (RandomValue3 == 3)
        {
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Face1;
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Face2;
            candyTotalOnScene++;
        }
    }

    /// <summary>
    /// Called every 3 seconds by InvokeRepeating: shuffles with the current layout, then rerolls
    /// ChangeGrid so the next shuffle uses rows or columns with equal odds.
    /// </summary>
    public void Check()
    {
        if (ChangeGrid == 1)
        {
            SwapFaces1();
            ChangeGrid = Random.Range(0, 2);
        }
        else
        {
            SwapFaces2();
            ChangeGrid = Random.Range(0, 2);
        }
        // Re-enable all nine cells because each CheckButton disables its cell after a click, which
        // allows one click per cell per shuffle.
        imagem1.gameObject.GetComponent<Button>().interactable = true;
        imagem2.gameObject.GetComponent<Button>().interactable = true;
        imagem3.gameObject.GetComponent<Button>().interactable = true;
        imagem4.gameObject.GetComponent<Button>().interactable = true;
        imagem5.gameObject.GetComponent<Button>().interactable = true;
        imagem6.gameObject.GetComponent<Button>().interactable = true;
        imagem7.gameObject.GetComponent<Button>().interactable = true;
        imagem8.gameObject.GetComponent<Button>().interactable = true;
        imagem9.gameObject.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Correct pick: sound, one point, labels refreshed, and one fewer Face2 counted on the grid.
    /// </summary>
    public void SomaScore()
    {
        audioSource.PlayOneShot(Candy, 0.7F);
        count++;
        SetCountText();

        candyTotalOnScene--;
    }

    /// <summary>
    /// Wrong pick: a sound and a short camera shake every time, then one life lost.
    /// </summary>
    public void SubtraiScore()
    {
        audioSource.PlayOneShot(Monster, 0.5F);
        EZCameraShake.CameraShaker.Instance.ShakeOnce(2f, 2f, 0.2f, 2f);
        // The guard keeps life from dropping below 0 if this runs again after it has reached 0.
        if (life > 0)
        {
            life--;
            Time.timeScale = 1;

        }
        // Checked after the decrement, so the click that takes life from 1 to 0 ends the game:
        // Player is hidden, time is frozen and the score is saved under "Score".
        if (life == 0)
        {
            Player.SetActive(false);
            // InvokeRepeating runs on scaled time, so timeScale 0 also halts the shuffles and both
            // timers.
            Time.timeScale = 0;
            PlayerPrefs.SetInt("Score", count);
            // Store the new best before reading it back, so highScoreText shows the larger of
            // count and the old best.
            if (count > highScore)
            {
                PlayerPrefs.SetInt("HighScore", count);
            }
            highScore = PlayerPrefs.GetInt("HighScore", 0);
            highScoreText.text = highScore.ToString();
        }
        SetCountText();
    }

    /// <summary>
    /// Writes count, life and the final score, and saves count as "HighScore" whenever it beats the
    /// cached best; since this runs after every point, the stored best rises as soon as it is
    /// passed. Example: best 5, count reaches 6, so 6 is saved and shown.
    /// </summary>
    public void SetCountText()
    {
        countText.text = count.ToString();
        lifeText.text = life.ToString();
        finalScore.text = count.ToString();
        if (count > highScore)
        {
            PlayerPrefs.SetInt("HighScore", count);
        }
        highScore = PlayerPrefs.GetInt("HighScore", 0);
        highScoreText.text = highScore.ToString();
    }

    /// <summary>
    /// Click handler for cell 1, repeated by CheckButton2–9 for their own image: a cell showing
    /// Face1 costs a life and becomes Cross, anything else scores and becomes Tick, and the Button
    /// stays disabled until Check re-enables it.
    /// </summary>
    public void CheckButton1()
    {
        if (imagem1.sprite == Face1)
        {
            SubtraiScore();
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem1.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem1.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton2()
    {
        if (imagem2.sprite == Face1)
        {
            SubtraiScore();
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem2.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem2.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton3()
    {
        if (imagem3.sprite == Face1)
        {
            SubtraiScore();
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem3.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem3.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton4()
    {
        if (imagem4.sprite == Face1)
        {
            SubtraiScore();
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem4.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem4.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton5()
    {
        if (imagem5.sprite == Face1)
        {
            SubtraiScore();
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem5.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem5.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton6()
    {
        if (imagem6.sprite == Face1)
        {
            SubtraiScore();
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem6.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem6.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton7()
    {
        if (imagem7.sprite == Face1)
        {
            SubtraiScore();
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem7.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem7.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton8()
    {
        if (imagem8.sprite == Face1)
        {
            SubtraiScore();
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem8.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem8.gameObject.GetComponent<Button>().interactable = false;
    }

    public void CheckButton9()
    {
        if (imagem9.sprite == Face1)
        {
            SubtraiScore();
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Cross;
        }
        else
        {
            SomaScore();
            imagem9.sprite = GetComponent<SpriteRenderer>().sprite = Tick;
        }
        imagem9.gameObject.GetComponent<Button>().interactable = false;
    }
    /// <summary>
    /// The label is set before the timer drops, so over each 3-second cycle it reads 3, 2, 1, the
    /// seconds left until the next shuffle.
    /// </summary>
    private void RefreshPos()
    {
        ResetTimerText.text = ResetTimer.ToString("F0");
        ResetTimer--;

        // Wrapping from 0 back to 3 restarts the countdown on the same 3-second period as Check;
        // both start at time 0, so they stay in step.
        if (ResetTimer <= 0)
        {
            ResetTimer = 3;
        }
    }
    /// <summary>
    /// Runs once a second, counting RoundTimer down from 60 and stopping at 0; the first call
    /// happens at start, so the label begins at 59.
    /// </summary>
    private void EndGame()
    {
        if (RoundTimer > 0)
        {
            RoundTimer--;
        }
        EndEndGamerText.text = RoundTimer.ToString("F0");

        // Once time is up this block runs every second: Player stays hidden and the best score is
        // saved and shown, but unlike losing all lives it leaves timeScale at 1, so the shuffles
        // keep running.
        if (RoundTimer <= 0)
        {
            Player.SetActive(false);
            if (count > highScore)
            {
                PlayerPrefs.SetInt("HighScore", count);
            }
            highScore = PlayerPrefs.GetInt("HighScore", 0);
            highScoreText.text = highScore.ToString();
        }
    }
}

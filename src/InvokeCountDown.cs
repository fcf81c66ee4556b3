using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A timer driven by InvokeRepeating, the same idea as CountDown but without coroutines.
/// </summary>
public class InvokeCountDown : MonoBehaviour
{

    private float ResetTimer;
    private float RoundTimer = 60;

    public Text ResetTimerText;
    public Text EndEndGamerText;

    // Start is called before the first frame update
    void Start()
    {
       // The methods are invoked by string name, so renaming RefreshPos or EndGame silently stops
       // them. Both run immediately, then every second.
       InvokeRepeating("RefreshPos", 0f, 1f); 
       InvokeRepeating("EndGame", 0f, 1f); 
    }

    // Update is called once per frame
    void Update()
    {
           ResetTimerText.text = ResetTimer.ToString("F0");
           EndEndGamerText.text = RoundTimer.ToString("F0");
    }

    void RefreshPos()
    {
        
        // Starts at 0, so the first call drops to -1 and resets to 3. The display then cycles 3,
        // 2, 1, 0.
        ResetTimer--;

        if (ResetTimer < 0)
        {
            ResetTimer = 3;
        }

    }

    void EndGame()
    {
        
        // Counts the round down from 60 and stops at 0, as SwapFacesManager1 does.
        if (RoundTimer > 0)
        {
            RoundTimer--;
        }

    }
}

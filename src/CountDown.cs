/*
 * Runs two one-second coroutines, both started in Start: a countdown that repeats 3, 2, 1 without
 * end, and a game clock that counts from 60 to 0 and stops. Update copies both fields into their
 * labels every frame, rounded to whole numbers by "F0".
 */
using System.Collections; 
using System.Collections.Generic ;
using UnityEngine;
using UnityEngine.UI;

public class CountDown : MonoBehaviour
{

    private float currCountdownValue;
    private float totalGameTime;
    public Text currCountdownValueText;
    public Text gameTimeText;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(StartCountdown());
        StartCoroutine(StartGameTime());
    }

    // Update is called once per frame
    void Update()
    {
        currCountdownValueText.text = currCountdownValue.ToString("F0");
 
        gameTimeText.text = totalGameTime.ToString("F0");
    }

    public IEnumerator StartCountdown(float countdownValue = 3)
    {
        currCountdownValue = countdownValue;
        while(currCountdownValue > 0)
        {
            Debug.Log("Countdown: " + currCountdownValue);
            yield return new WaitForSeconds(1.0f);
            currCountdownValue--;
        }

        // After reaching 0, a new coroutine is started, which sets the value back to its default
        // of 3. The label therefore cycles 3, 2, 1, 3 for as long as the object lives.
        currCountdownValue = 3;

        StartCoroutine(StartCountdown());
    }

    public IEnumerator StartGameTime(float gametime = 60)
    {
        totalGameTime = gametime;
        while(totalGameTime > 0)
        {
            Debug.Log("Countdown: " + totalGameTime);
            yield return new WaitForSeconds(1.0f);
            totalGameTime--;
        }
    }
}

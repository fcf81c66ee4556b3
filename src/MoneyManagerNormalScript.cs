/*
 * Every 5 seconds, starting at once, writes the shared money counter to "TotalMoney" and then
 * increases it by 2, 4, 6, 8 or 10. The amount depends on which 20-second tier the time since
 * level load falls in, and is twice the easy rates.
 */
using UnityEngine;

public class MoneyManagerNormalScript : MonoBehaviour
{
    public float TempoDesdeInicio;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("PlusMoney", 0f, 5f);
    }

    // Update is called once per frame
    void Update()
    {
        
        TempoDesdeInicio = Time.timeSinceLevelLoad;

    }

    public void PlusMoney()
    {
       // The write comes first, so the saved total trails the counter by one reward.
       PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);

        // The time is the value Update last stored. At 30 s a tick adds 4; at exactly 20, 40, 60
        // or 80 seconds no branch matches.
        if (TempoDesdeInicio < 20)
        {
             PlayerPrefsManager.moneyAmount +=2;
        }

        if (TempoDesdeInicio > 20 && TempoDesdeInicio < 40)
        {
             PlayerPrefsManager.moneyAmount +=4;
        }

        if (TempoDesdeInicio > 40 && TempoDesdeInicio < 60)
        {
             PlayerPrefsManager.moneyAmount +=6;
        }

        if (TempoDesdeInicio > 60 && TempoDesdeInicio < 80)
        {
             PlayerPrefsManager.moneyAmount += 8;
        }

        if (TempoDesdeInicio > 80)
        {
             PlayerPrefsManager.moneyAmount += 10;
        }

    }
}

/*
 * Every 5 seconds, from the first frame, stores the shared money counter under "TotalMoney" and
 * then adds a reward tied to time since the level loaded. Per tick this is 3, 6, 9, 12 or 15,
 * three times the easy rates.
 */
using UnityEngine;

public class MoneyManagerHardScript : MonoBehaviour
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
        // The save happens before the increment, so each reward reaches storage only at the next
        // tick.
        PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);

        // Tiers are open ranges: at exactly 20, 40, 60 or 80 seconds nothing is added. At 65 s a
        // tick adds 12.
        if (TempoDesdeInicio < 20)
        {
             PlayerPrefsManager.moneyAmount +=3;
        }

        if (TempoDesdeInicio > 20 && TempoDesdeInicio < 40)
        {
             PlayerPrefsManager.moneyAmount +=6;
        }

        if (TempoDesdeInicio > 40 && TempoDesdeInicio < 60)
        {
             PlayerPrefsManager.moneyAmount +=9;
        }

        if (TempoDesdeInicio > 60 && TempoDesdeInicio < 80)
        {
             PlayerPrefsManager.moneyAmount += 12;
        }

        if (TempoDesdeInicio > 80)
        {
             PlayerPrefsManager.moneyAmount += 15;
        }

    }
}

/*
 * Every 5 seconds, starting immediately, saves the shared money counter under "TotalMoney" and
 * then adds a reward that grows with time since the level loaded. Rewards run from 1 to 5 per tick
 * in 20-second tiers.
 */
using UnityEngine;

public class MoneyManagerEasyScript : MonoBehaviour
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
        // Saving comes before adding, so the stored total always lags one tick behind the counter.
        PlayerPrefs.SetInt("TotalMoney", PlayerPrefsManager.moneyAmount);

        // At 45 s the third tier adds 3 per tick, 36 per minute. A time of exactly 20, 40, 60 or
        // 80 matches no tier.
        if (TempoDesdeInicio < 20)
        {
             PlayerPrefsManager.moneyAmount +=1;
        }

        if (TempoDesdeInicio > 20 && TempoDesdeInicio < 40)
        {
             PlayerPrefsManager.moneyAmount +=2;
        }

        if (TempoDesdeInicio > 40 && TempoDesdeInicio < 60)
        {
             PlayerPrefsManager.moneyAmount +=3;
        }

        if (TempoDesdeInicio > 60 && TempoDesdeInicio < 80)
        {
             PlayerPrefsManager.moneyAmount +=4;
        }

        if (TempoDesdeInicio > 80)
        {
             PlayerPrefsManager.moneyAmount +=5;
        }

    }
}

using UnityEngine;

public class PlayerPrefsManager : MonoBehaviour {

    //Declaration
    public static int moneyAmount;

    // Start is called before the first frame update
    void Start()
    {
        //Assign
      
        moneyAmount = PlayerPrefs.GetInt("TotalMoney", 100);

    }

    // Update is called once per frame
    void Update()
    {

    }
}

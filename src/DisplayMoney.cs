using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the saved coin total.
/// </summary>
public class DisplayMoney : MonoBehaviour
{
    public Text moneyText;

    // Update is called once per frame
    void Update()
    {
        // A missing key reads as 0, so a fresh install shows " $ 0".
        moneyText.text = " $ " + PlayerPrefs.GetInt("TotalMoney").ToString();
    }
}

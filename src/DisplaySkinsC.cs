/*
 * Each frame, checks the saved flags Skin31Comprado to Skin38Comprado. For each flag equal to 1,
 * it activates CSkin1 to CSkin8 in order and marks the matching button with the Unlocked sprite
 * and a "^" label. Every key defaults to 0, so before any purchase is saved all eight stay as the
 * scene set them. A value other than exactly 1, such as 2, also counts as not bought. Nothing here
 * reverses an unlock.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DisplaySkinsC : MonoBehaviour
{
    public GameObject CSkin1;  
    public GameObject CSkin2; 
    public GameObject CSkin3;  
    public GameObject CSkin4;  

    public GameObject CSkin5;  
    public GameObject CSkin6;  
    public GameObject CSkin7;  
    public GameObject CSkin8;  

    public Sprite Lock; 
    public Sprite Unlocked;

    public Image Button1;
    public Image Button2;
    public Image Button3;
    public Image Button4;

    public Image Button5;
    public Image Button6;
    public Image Button7;
    public Image Button8;

    public Text TextButton1;
    public Text TextButton2;
    public Text TextButton3;
    public Text TextButton4;

    public Text TextButton5;
    public Text TextButton6;
    public Text TextButton7;
    public Text TextButton8;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("Skin31Comprado", 0) == 1)
        {
            CSkin1.SetActive(true); 
            // The chained assignment writes Unlocked into this GameObject's SpriteRenderer as well
            // as the button image, so a SpriteRenderer must be attached here or the line throws.
            Button1.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton1.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin32Comprado", 0) == 1)
        {
            CSkin2.SetActive(true); 
            Button2.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton2.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin33Comprado", 0) == 1)
        {
            CSkin3.SetActive(true); 
            Button3.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton3.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin34Comprado", 0) == 1)
        {
            CSkin4.SetActive(true); 
            Button4.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton4.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin35Comprado", 0) == 1)
        {
            CSkin5.SetActive(true); 
            Button5.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton5.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin36Comprado", 0) == 1)
        {
            CSkin6.SetActive(true); 
            Button6.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton6.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin37Comprado", 0) == 1)
        {
            CSkin7.SetActive(true); 
            Button7.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton7.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin38Comprado", 0) == 1)
        {
            CSkin8.SetActive(true); 
            Button8.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton8.text= "^";
        }
    }
}

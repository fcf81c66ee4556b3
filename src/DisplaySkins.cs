/*
 * Each frame, reads eight saved purchase flags and, for each flag equal to 1, shows the matching
 * skin and marks its button with the Unlocked sprite and a "^" label. The first four skins default
 * to 1, so they appear unlocked before anything has been saved. The other four default to 0 and
 * stay as the scene placed them until their key holds 1. Update only turns things on: a flag of 0
 * leaves the skin and button as they already are. Every branch also needs a SpriteRenderer on this
 * same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DisplaySkins : MonoBehaviour
{
    public GameObject Skin1;  
    public GameObject Skin2; 
    public GameObject Skin3;  
    public GameObject Skin4;  

    public GameObject Skin5;  
    public GameObject Skin6;  
    public GameObject Skin7;  
    public GameObject Skin8;  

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
        // With no saved key, GetInt("Skin1Comprado", 1) returns 1, so this branch runs.
        // GetInt("Skin5Comprado", 0) below returns 0, so that branch does not.
        if (PlayerPrefs.GetInt("Skin1Comprado", 1) == 1)
        {
            Skin1.SetActive(true); 
            // The chained assignment first writes Unlocked into this object's SpriteRenderer and
            // then gives the same sprite to the button image.
            Button1.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton1.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin2Comprado", 1) == 1)
        {
            Skin2.SetActive(true); 
            Button2.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton2.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin3Comprado", 1) == 1)
        {
            Skin3.SetActive(true); 
            Button3.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton3.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin4Comprado", 1) == 1)
        {
            Skin4.SetActive(true); 
            Button4.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton4.text= "^";
        }

        // From here on the default is 0, so these skins need a saved value of exactly 1.
        if (PlayerPrefs.GetInt("Skin5Comprado", 0) == 1)
        {
            Skin5.SetActive(true); 
            Button5.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton5.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin6Comprado", 0) == 1)
        {
            Skin6.SetActive(true); 
            Button6.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton6.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin7Comprado", 0) == 1)
        {
            Skin7.SetActive(true); 
            Button7.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton7.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin8Comprado", 0) == 1)
        {
            Skin8.SetActive(true); 
            Button8.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton8.text= "^";
        }
    }
}

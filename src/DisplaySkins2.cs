/*
 * Each frame, checks the saved flags Skin11Comprado to Skin18Comprado. For each flag equal to 1,
 * it activates the paired skin object, sets the paired button image to the Unlocked sprite and
 * changes its label to "^". Every key defaults to 0, so a fresh install shows none of these eight
 * as unlocked. Buttons are paired by position: Skin11 with Button1 and TextButton1, up to Skin18
 * with Button8. Nothing here hides a skin or restores a button, so once a flag has been seen as 1,
 * that change remains for the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DisplaySkins2 : MonoBehaviour
{
    public GameObject Skin11;  
    public GameObject Skin12; 
    public GameObject Skin13;  
    public GameObject Skin14;  

    public GameObject Skin15;  
    public GameObject Skin16;  
    public GameObject Skin17;  
    public GameObject Skin18;  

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
        if (PlayerPrefs.GetInt("Skin11Comprado", 0) == 1)
        {
            Skin11.SetActive(true); 
            // Both this object's SpriteRenderer and the button get Unlocked from one chained
            // assignment, so a SpriteRenderer must exist on this GameObject or GetComponent yields
            // null and the line throws.
            Button1.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton1.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin12Comprado", 0) == 1)
        {
            Skin12.SetActive(true); 
            Button2.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton2.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin13Comprado", 0) == 1)
        {
            Skin13.SetActive(true); 
            Button3.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton3.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin14Comprado", 0) == 1)
        {
            Skin14.SetActive(true); 
            Button4.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton4.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin15Comprado", 0) == 1)
        {
            Skin15.SetActive(true); 
            Button5.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton5.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin16Comprado", 0) == 1)
        {
            Skin16.SetActive(true); 
            Button6.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton6.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin17Comprado", 0) == 1)
        {
            Skin17.SetActive(true); 
            Button7.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton7.text= "^";
        }

        if (PlayerPrefs.GetInt("Skin18Comprado", 0) == 1)
        {
            Skin18.SetActive(true); 
            Button8.sprite = gameObject.GetComponent<SpriteRenderer>().sprite = Unlocked;
            TextButton8.text= "^";
        }
    }
}

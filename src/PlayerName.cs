/*
 * Fills the name field from the stored "user" preference on start. On submit, it saves the field's
 * text there and in a static copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerName : MonoBehaviour {
    public InputField nameField;
    public static string playerName;
     
    // Use this for initialization
    public void Start () 
    {
        nameField.text = PlayerPrefs.GetString("user");
    }
    
    public void OnSubmit()
    {
        playerName = nameField.text;
        PlayerPrefs.SetString("user", playerName);

    }

}

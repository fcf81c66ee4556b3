using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartLevel : MonoBehaviour 
{

    public GameObject RestartButton;
    public GameObject Player;

    public void RestartLevelButton()
	{
        //This starts an event that loads in a new scene
        SceneManager.LoadScene("Scene 2 - Game");
    }

    // Use this for initialization
    void Start () 
	{
    }

	/// <summary>
	/// The restart button is shown only while the player object is inactive in the hierarchy.
	/// </summary>
	void Update()
    {
        if(Player.activeInHierarchy == false)
        {
            RestartButton.gameObject.SetActive(true);
        }

        if(Player.activeInHierarchy == true)
        {
            RestartButton.gameObject.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            //This starts an event that loads in a new scene
            SceneManager.LoadScene("Scene 2 - Game");
        }
    }
}

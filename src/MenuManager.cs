/*
 * Loads scenes by name for menu buttons, opens a store page in the browser and quits the
 * application. Only ToRate picks a different scene when the device language is Portuguese; in
 * ToMenu and ToInstructions both branches load the same scene. Each scene name must match a scene
 * included in the build, or LoadScene fails at runtime.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ToMenu(){
        if(Application.systemLanguage == SystemLanguage.Portuguese){
            SceneManager.LoadScene("Scene 0 - Menu");
        }else{
            SceneManager.LoadScene("Scene 0 - Menu");
        }
        
    }
    public void ToInstructions(){
        if(Application.systemLanguage == SystemLanguage.Portuguese){
            SceneManager.LoadScene("Scene 1 - Instructions");
        }else{
            SceneManager.LoadScene("Scene 1 - Instructions");
        }
    }
    public void ToGameMode1(){
        SceneManager.LoadScene("Scene 2 - Game");
    }
    public void ToRate(){
        if(Application.systemLanguage == SystemLanguage.Portuguese){
            // Portuguese devices get the PT-BR disclaimer scene; every other language gets the US
            // one.
            SceneManager.LoadScene("RateDisclaimer PT-BR");
        }else{
            SceneManager.LoadScene("RateDisclaimer US");
        }
    }
    public void ToGooglePlay(){
        // Hands the store page address to the platform, which opens it outside the game.
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }
    public void ExitGame(){
        Application.Quit();
    }
}

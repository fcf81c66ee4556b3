/*
 * Shows or hides a pause panel on Escape and sets Time.timeScale to 0 while it shows, or to 1 when
 * it hides.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject PauseUI;
    public GameObject Player;
    public GameObject StartGameOverlayCheck;
    
    // Update is called once per frame
    void Update()
    {
        // Escape does nothing while the player is inactive or the start overlay is showing.
        if (Input.GetKeyDown(KeyCode.Escape) && Player.activeInHierarchy && !StartGameOverlayCheck.activeInHierarchy)
        {
            Toggle();
        }
    }
    public void Toggle()
    {
        PauseUI.SetActive(!PauseUI.activeSelf);

        if(PauseUI.activeSelf == true)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }
}

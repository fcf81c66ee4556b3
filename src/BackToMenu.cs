using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Pressing Escape from any scene that carries this component returns to the main menu.
/// </summary>
public class BackToMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // carregar scene
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // The scene name must match the build settings exactly, or loading fails at runtime.
            SceneManager.LoadScene("Scene 0 - Menu");
        }
    }
}

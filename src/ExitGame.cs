/*
 * Exit closes the application through Application.Quit; the editor ignores the call.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
    public void Exit()
    {
        Application.Quit();
    }
}

/*
 * Loads the menu scene from LateUpdate, so the switch comes at the end of this scene's first
 * frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLoadScene : MonoBehaviour 
{

	void LateUpdate() 
	{
		SystemLanguage systemLanguage = Application.systemLanguage;
		
        if (systemLanguage == SystemLanguage.Portuguese) 
		{
			SceneManager.LoadScene("Scene 0 - Menu");
		} 
		else 
		{	
			SceneManager.LoadScene("Scene 0 - Menu");
		}
	}
}

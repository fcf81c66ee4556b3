/*
 * Shares a subject and a link through an Android share sheet or a mail link, and opens the app's
 * store page for rating. Start picks a Portuguese or English subject by system language.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShareAndRate : MonoBehaviour 
{
	string subject = "Check out this and other games on: ";
    string body = "https://play.google.com/store/apps/developer?id=JaltaRia";



	// Use this for initialization
	void Start () 
	{

		SystemLanguage systemLanguage = Application.systemLanguage;

		if (systemLanguage == SystemLanguage.Portuguese) 
		{
			subject = "Venha jogar Tap Tap Candy comigo! Para mais jogos acesse: ";
		} 
		else 
		{
			subject = "Come and play ''Tap Tap Candy'' with me! For more games go to: ";
		}
	}
	
	    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
    }

    IEnumerator ShareAndroidText()
    {
        // The Java calls wait until the clicked frame has finished.
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Builds a plain-text ACTION_SEND intent with the subject and link as extras.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaObject unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // The chooser lets the user pick the target app and is started from Unity's current
        // activity.
        AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", chooser);
    }

    public void OniOSTextSharingClick()
    {
        // Both parts are escaped so spaces and symbols survive in the mailto query.
        Application.OpenURL("mailto:?subject=" + System.Uri.EscapeDataString(subject) + "&body=" + System.Uri.EscapeDataString(body));
    }
	
	public void RateUs()
	{
		// The market scheme opens the store entry for this app's own identifier.
		Application.OpenURL("market://details?id=" + Application.identifier);
	}

}

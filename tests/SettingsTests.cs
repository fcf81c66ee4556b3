// Mute, player name, share and rate, the FPS overlay and objects kept across scenes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks mute through the audio mixer and a stored flag, the saved player name, text sharing, the
/// rate link, the FPS overlay and objects kept across scene loads. Android sharing is read back
/// from the calls that each AndroidJavaObject records. From them the tests check the intent that
/// was built and the one chooser started on the current activity. The iOS path is checked through
/// the mailto URL it opens, and the others through prefs, the mixer's stored parameter, GUI.drawn
/// and tagged objects.
/// </summary>
public class SettingsTests : SceneTest
{
    [Fact]
    public void FirstMuteClickAfterASceneLoadFlipsTheStoredFlag()
    {
        // The flag starts at 1, yet the first click stores 0, volume 0 and the unmute icon, and
        // the second stores 1, -80 and the mute icon. Each click flips the stored flag, and the
        // icon is read from the Image added here.
        PlayerPrefs.SetInt("mute", 1);
        MuteSound mute = Place<MuteSound>();
        Image icon = mute.gameObject.AddComponent<Image>();
        mute.gameObject.AddComponent<SpriteRenderer>();
        Host.Frame(FrameTime);
        foreach ((int stored, float volume, Sprite shown) in new[] { (0, 0f, mute.UnMuteIcon), (1, -80f, mute.MuteIcon) })
        {
            mute.Mute();
            Host.Frame(FrameTime);
            float mixed;
            Assert.True(mute.audioMixer.GetFloat("volume", out mixed));
            Assert.Equal((stored, volume, shown), (PlayerPrefs.GetInt("mute"), mixed, icon.sprite));
        }
    }

    [Fact]
    public void NameFieldShowsTheSavedNameAndSubmittingSavesIt()
    {
        PlayerPrefs.SetString("user", "Ana");
        PlayerName player = Place<PlayerName>();
        Host.Frame(FrameTime);
        // The saved name shows in the field after the first frame. OnSubmit saves whatever the
        // field holds at that moment.
        Assert.Equal("Ana", player.nameField.text);
        player.nameField.text = "Bia";
        player.OnSubmit();
        Assert.Equal("Bia", PlayerPrefs.GetString("user"));
    }

    [Fact]
    public void ShareSendsATextIntentInTheSystemsLanguageAndRateOpensTheStorePage()
    {
        foreach ((SystemLanguage language, string subject) in new[] { (SystemLanguage.Portuguese, "Venha jogar "), (SystemLanguage.English, "Come and play ") })
        {
            // Each language gets a fresh Host.Reset and its own ShareAndRate, so the activity
            // records only this pass's single startActivity.
            Host.Reset();
            Application.systemLanguage = language;
            ShareAndRate share = Place<ShareAndRate>();
            Host.Frame(FrameTime);
            share.OnAndroidTextSharingClick();
            Host.Frame(FrameTime);

            var started = Assert.Single(new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").calls);
            Assert.Equal("startActivity", started.method);
            AndroidJavaObject chooser = (AndroidJavaObject)started.args[0];
            Assert.Equal("Share Via", chooser.args[1]);
            var sent = ((AndroidJavaObject)chooser.args[0]).calls;
            // The intent's calls must come in this order: action, MIME type, subject extra, then
            // text extra. The subject and link are their second arguments.
            Assert.Equal(new[] { "setAction android.intent.action.SEND", "setType text/plain", "putExtra android.intent.extra.SUBJECT", "putExtra android.intent.extra.TEXT" },
                sent.Select(call => call.method + " " + call.args[0]));
            string sharedSubject = (string)sent[2].args[1], link = (string)sent[3].args[1];
            Assert.StartsWith(subject, sharedSubject);
            Assert.StartsWith("https://play.google.com/store/apps/developer?id=", link);

            share.OniOSTextSharingClick();
            // The iOS path sends the same subject and link as a mailto URL, each escaped with
            // Uri.EscapeDataString.
            Assert.Equal("mailto:?subject=" + Uri.EscapeDataString(sharedSubject) + "&body=" + Uri.EscapeDataString(link), Application.openedURL);
        }
        Place<ShareAndRate>().RateUs();
        Assert.Equal("market://details?id=" + Application.identifier, Application.openedURL);
    }

    [Fact]
    public void FpsOverlayDrawsTheSmoothedUnscaledFrameTimeAndSurvivesASceneLoad()
    {
        Place<FPSDisplay>();
        // With timeScale at 0, the overlay still reads 33.3 ms and 30 fps after 150 frames, so it
        // measures unscaled time.
        Time.timeScale = 0;
        Run(5);
        Assert.Equal("33.3 ms (30 fps)", GUI.drawn);
        SceneManager.LoadScene("Scene 0 - Menu");
        Host.Frame(FrameTime);
        // Clearing drawn before another frame after the load proves that the overlay still draws
        // in the new scene.
        GUI.drawn = null;
        Host.Frame(FrameTime);
        Assert.Equal("33.3 ms (30 fps)", GUI.drawn);
    }

    [Fact]
    public void KeptObjectSurvivesASceneLoadAndOthersDoNot()
    {
        Place<DontDestroy>().gameObject.tag = "Kept";
        new GameObject("Other").tag = "Other";
        // A frame passes before the load so DontDestroy can act first. After the load only the
        // object carrying it is still found by tag.
        Host.Frame(FrameTime);
        SceneManager.LoadScene("Scene 0 - Menu");
        Host.Frame(FrameTime);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Kept"));
        Assert.Null(GameObject.FindGameObjectWithTag("Other"));
    }
}

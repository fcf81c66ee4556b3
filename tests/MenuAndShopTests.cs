// Scenes and exit, coins, the skin shop and the owned skins shown.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Checks the menu buttons, scene loading, coin payouts, the skin shop and the skin pages on
/// components created by Place. A scene change is read through SceneManager.GetActiveScene after a
/// frame, because LoadScene only records the pending name. Opened URLs and quit requests are read
/// back from Application fields. Coins are checked in the static PlayerPrefsManager.moneyAmount and
/// in the TotalMoney pref, which in these tests trails the latest payment by one.
/// </summary>
public class MenuAndShopTests : SceneTest
{
    static string Loads(Action click)
    {
        // The click only sets the pending scene; the frame that follows makes it the active one.
        click();
        Host.Frame(FrameTime);
        return SceneManager.GetActiveScene().name;
    }

    [Fact]
    public void EachButtonLoadsItsSceneEscapeReturnsToTheMenuAndExitQuits()
    {
        Place<PreLoadScene>();
        // PreLoadScene's first frame moves on to the menu scene.
        Host.Frame(FrameTime);
        Assert.Equal("Scene 0 - Menu", SceneManager.GetActiveScene().name);

        MenuManager menu = Place<MenuManager>();
        Assert.Equal("Scene 1 - Instructions", Loads(menu.ToInstructions));
        Assert.Equal("Scene 2 - Game", Loads(menu.ToGameMode1));
        Assert.Equal("Scene 0 - Menu", Loads(menu.ToMenu));
        // The rate button picks its disclaimer scene by system language. With the language
        // Host.Reset leaves, it opens the US one; the next test covers Portuguese.
        Assert.Equal("RateDisclaimer US", Loads(menu.ToRate));
        menu.ToGooglePlay();
        Assert.Equal("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Application.openedURL);
        menu.ExitGame();
        Assert.True(Application.quitRequested);

        // The flag is cleared so the next assertion proves that ExitGame.Exit sets it by itself.
        Application.quitRequested = false;
        Place<ExitGame>().Exit();
        Assert.True(Application.quitRequested);

        Place<BackToMenu>();
        // BackToMenu gets a frame to start before the Escape press is read in the frame that Loads
        // runs.
        Host.Frame(FrameTime);
        Assert.Equal("Scene 0 - Menu", Loads(() => Host.Press(KeyCode.Escape)));
    }

    [Fact]
    public void RateOpensThePortugueseDisclaimerOnAPortugueseSystem()
    {
        Application.systemLanguage = SystemLanguage.Portuguese;
        Assert.Equal("RateDisclaimer PT-BR", Loads(Place<MenuManager>().ToRate));
    }

    [Fact]
    public void BalanceStartsAt100AndEachTickSavesItThenPays()
    {
        Place<PlayerPrefsManager>();
        Place<MoneyManagerEasyScript>();
        DisplayMoney display = Place<DisplayMoney>();
        Host.Frame(FrameTime);
        // With no saved total the balance is 100. The first frame pays 1 from the easy manager,
        // while TotalMoney still holds the 100 saved before that payment.
        Assert.Equal((101, 100), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("TotalMoney")));
        // Five seconds plus one frame bring another payment: 102 in memory and 101 saved. The
        // label then matches the saved 101, not the in-memory amount.
        Run(5);
        Host.Frame(FrameTime);
        Assert.Equal((102, 101), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("TotalMoney")));
        Assert.Equal(" $ 101", display.moneyText.text);
    }

    [Fact]
    public void PayoutRisesEvery20SecondsDoubledInNormalAndTripledInHard()
    {
        PlayerPrefs.SetInt("TotalMoney", 40);
        Place<PlayerPrefsManager>();
        MoneyManagerEasyScript easy = Place<MoneyManagerEasyScript>();
        MoneyManagerNormalScript normal = Place<MoneyManagerNormalScript>();
        MoneyManagerHardScript hard = Place<MoneyManagerHardScript>();
        Host.Frame(FrameTime);
        // From 40, the first frame pays easy 1, normal 2 and hard 3, for 46.
        Assert.Equal(40 + 1 + 2 + 3, PlayerPrefsManager.moneyAmount);

        // Each pair is the time since start and easy's payout at that time: 1 coin at 10 s, rising
        // by one every 20 s up to 5 at 90 s. Normal pays double and hard triple, so after all
        // three the balance has grown by six times easy's payout, e.g. 30 at 90 s.
        foreach ((float time, int coins) in new[] { (10f, 1), (30f, 2), (50f, 3), (70f, 4), (90f, 5) })
        {
            // TempoDesdeInicio is set directly, so PlusMoney can be called without running those
            // seconds.
            easy.TempoDesdeInicio = normal.TempoDesdeInicio = hard.TempoDesdeInicio = time;
            int before = PlayerPrefsManager.moneyAmount;
            easy.PlusMoney();
            Assert.Equal(before + coins, PlayerPrefsManager.moneyAmount);
            normal.PlusMoney();
            Assert.Equal(before + 3 * coins, PlayerPrefsManager.moneyAmount);
            hard.PlusMoney();
            Assert.Equal(before + 6 * coins, PlayerPrefsManager.moneyAmount);
        }
    }

    [Fact]
    public void ShopBuysAnAffordableSkinAndStartSpawnsTheChosenOneOnItself()
    {
        SkinsManager shop = Place<SkinsManager>();
        shop.transform.position = new Vector3(5, 1, 0);
        // Skin2 is moved and scaled away from the shop. The clone must still appear at the shop's
        // position with unit scale, not with Skin2's transform.
        shop.Skin2.transform.position = new Vector3(9, 9, 9);
        shop.Skin2.transform.localScale = new Vector3(3, 3, 3);
        Host.Frame(FrameTime);
        // With no skin pref saved, Start spawns a Skin2 clone as the shop's first child.
        Transform skin = shop.transform.GetChild(0);
        Assert.Equal("Skin2(Clone)", skin.gameObject.name);
        Assert.Equal((new Vector3(5, 1, 0), new Vector3(1, 1, 1)), (skin.position, skin.localScale));

        PlayerPrefsManager.moneyAmount = 120;
        // Skin5 costs 50, so 120 drops to 70 at once, and the skin is marked owned and selected.
        // TotalMoney and the money label catch up after the frame.
        shop._Skin5();
        Host.Frame(FrameTime);
        Assert.Equal((70, 1, 5, 70), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("Skin5Comprado"), PlayerPrefs.GetInt("skin"), PlayerPrefs.GetInt("TotalMoney")));
        Assert.Equal(" $ 70", shop.moneyText.text);
    }

    [Fact]
    public void ShopChargesEachRowsPriceSelectsOwnedSkinsFreeAndIgnoresWhatItCannotCover()
    {
        SkinsManager shop = Place<SkinsManager>();
        PlayerPrefsManager.moneyAmount = 199;
        // 199 is one short of Skin11's price of 200, so nothing changes and the skin pref stays
        // unset; the 2 is GetInt's default.
        shop._Skin11();
        Assert.Equal((199, 0, 2), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("Skin11Comprado"), PlayerPrefs.GetInt("skin", 2)));
        shop._Skin3();
        Assert.Equal((199, 3), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("skin")));
        // _CSkin1 costs 100 and records itself under number 31 in both Skin31Comprado and the skin
        // pref.
        shop._CSkin1();
        Assert.Equal((99, 1, 31), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("Skin31Comprado"), PlayerPrefs.GetInt("skin")));

        PlayerPrefsManager.moneyAmount = 200;
        shop._Skin11();
        Assert.Equal((0, 1, 11), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("Skin11Comprado"), PlayerPrefs.GetInt("skin")));
        // Once owned, CSkin1 is selected again at a zero balance, so choosing a bought skin
        // charges nothing.
        shop._CSkin1();
        Assert.Equal((0, 31), (PlayerPrefsManager.moneyAmount, PlayerPrefs.GetInt("skin")));
    }

    [Fact]
    public void OwnedSkinsAreShownWithAnUnlockedButtonOnEachPage()
    {
        // One skin is marked owned on each page: Skin5 on the first, Skin12 on the second and
        // Skin38 (CSkin8) on the third.
        PlayerPrefs.SetInt("Skin5Comprado", 1);
        PlayerPrefs.SetInt("Skin12Comprado", 1);
        PlayerPrefs.SetInt("Skin38Comprado", 1);
        DisplaySkins page1 = Place<DisplaySkins>();
        DisplaySkins2 page2 = Place<DisplaySkins2>();
        DisplaySkinsC page3 = Place<DisplaySkinsC>();
        page1.gameObject.AddComponent<SpriteRenderer>();
        page2.gameObject.AddComponent<SpriteRenderer>();
        page3.gameObject.AddComponent<SpriteRenderer>();
        Host.Frame(FrameTime);

        // Skin1 and Skin4 must show with no purchase pref. Buttons are numbered within a page, so
        // Skin12 uses page 2's Button2 and CSkin8 uses page 3's Button8.
        Assert.True(page1.Skin1.activeSelf && page1.Skin4.activeSelf && page1.Skin5.activeSelf && page2.Skin12.activeSelf && page3.CSkin8.activeSelf);
        Assert.Equal((page1.Unlocked, "^"), (page1.Button5.sprite, page1.TextButton5.text));
        Assert.Equal((page2.Unlocked, "^"), (page2.Button2.sprite, page2.TextButton2.text));
        Assert.Equal((page3.Unlocked, "^"), (page3.Button8.sprite, page3.TextButton8.text));
        Assert.False(page1.Skin6.activeSelf || page2.Skin11.activeSelf || page3.CSkin1.activeSelf);
        // An unowned skin's button keeps the null sprite and empty text that Place left.
        Assert.Equal((null, ""), (page1.Button6.sprite, page1.TextButton6.text));
    }
}

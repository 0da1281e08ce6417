/*
 * Drives the shop through Program's Load, Run and Show and checks the printed text, the saved
 * PlayerPrefs and the calls recorded for the activity and for analytics. Each test sets up prefs
 * first, then loads, because Load starts the scene scripts, which read the prefs. Fields in the
 * stubs are static, so state carries from one test to the next unless the constructor clears it.
 */
using UnityEngine;
using Xunit;

// One class, so the tests run in one sequence: they share PlayerPrefs, the singletons and the
// analytics start that happens once a process.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this reset runs before every one; analytics
    /// calls are left alone because the analytics start happens only once per process.
    /// </summary>
    public JobTests()
    {
        Application.identifier = "com.example.mi.game";
        PlayerPrefs.DeleteAll();
        AndroidJavaObject.calls.Clear();
    }

    [Fact]
    public void ShopOpensWithItsButtonsSelectorShoeAndBalance()
    {
        Program.Load();
        // With empty prefs the shop is expected to open with a balance of 1$, Skin0 owned and
        // selected, and Shoe0 shown.
        Assert.Equal("balance 1$\nbutton 0: Skin0 Icon0 0$ unlocked selected\nbutton 1: Skin1 Icon1 100$ locked\n"
            + "button 2: Skin2 Icon2 200$ locked\nshoe shown: Shoe0", Program.Show());
    }

    [Fact]
    public void TappingAnOwnedSkinSelectsIt()
    {
        // Ownership is saved under the skin's name plus "IsUnlocked", so Skin2 loads as owned and
        // a tap only selects it.
        PlayerPrefs.SetInt("Skin2IsUnlocked", 1);
        Program.Load();
        Assert.EndsWith("button 2: Skin2 Icon2 200$ unlocked selected\nshoe shown: Shoe2", Program.Run("tap 2"));
        Assert.Equal(2, PlayerPrefs.GetInt("Selected", 0));
    }

    [Fact]
    public void BuyingTakesThePriceAndTooFewCoinsChangeNothing()
    {
        // 101 coins are too few for Skin2 at 200, so that tap leaves the text unchanged; Skin1 at
        // 100 then leaves 101 - 100 = 1.
        PlayerPrefs.SetInt("coins", 101);
        Program.Load();
        var before = Program.Show();
        Assert.Equal(before, Program.Run("tap 2"));
        Assert.Equal("balance 1$\nbutton 0: Skin0 Icon0 0$ unlocked\nbutton 1: Skin1 Icon1 100$ unlocked selected\n"
            + "button 2: Skin2 Icon2 200$ locked\nshoe shown: Shoe1", Program.Run("tap 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("coins", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Skin1IsUnlocked", 0));
    }

    [Fact]
    public void VideoAdRewardAddsAHundredCoins()
    {
        Program.Load();
        Assert.StartsWith("balance 1$", Program.Run("coins100"));
        // Asking for the video only reaches the activity; the 100 coins arrive with the
        // watchadReward callback, giving 1 + 100 = 101.
        Assert.Equal(new[] { "ShowVideo(1)" }, AndroidJavaObject.calls);
        Assert.StartsWith("balance 101$", Program.Run("watchadReward"));
        Assert.Equal(101, PlayerPrefs.GetInt("coins", 0));
    }

    [Fact]
    public void BannerInterstitialAndQuitReachTheActivity()
    {
        Program.Load();
        Program.Run("AddBannerAds");
        Program.Run("ShowInt");
        Program.Run("QuitGame");
        // Each command reaches the activity exactly once, in the order it was given.
        Assert.Equal(new[] { "AddBannerAds(1)", "ShowInt(1)", "QuitGame()" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void AnalyticsStartsOnceWithTheChannelAndReloadDestroysTheLaterStar()
    {
        Program.Load();
        // The first star stays the instance across the reload, while the star that the reload
        // created tests false.
        var first = star.instance;
        Program.Run("reload");
        Assert.Same(first, star.instance);
        Assert.False(Program.starScript);
        Assert.Equal(new[] { "StartWithAppKeyAndChannelId(YOUR_UMENG_APP_KEY, xiaomi)", "EnableActivityDurationTrack(False)" },
            Umeng.Analytics.calls);
    }

    [Fact]
    public void ReloadKeepsTheFirstAppInfo()
    {
        Program.Load();
        // The AppInfo from the first load stays alive and remains the instance, while the one
        // built by the reload tests false.
        var first = AppInfo.Instance;
        Program.Run("reload");
        Assert.Same(first, AppInfo.Instance);
        Assert.True(first);
        Assert.False(Program.appInfo);
    }
}

/*
 * Drives the menu scene through the host's typed commands from a clean first launch and checks
 * what a player sees: the daily bonus, sound settings, sign-in label, free-coin rewards, garage
 * browsing and unlocking, and refused purchases. Garage tests first press Play and wait a second,
 * and network tests switch Application.internetReachability themselves.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Clean
{
    [Fact]
    public void FirstLaunchShowsCashSignInAndDay1AndPlaysMenuMusic()
    {
        Program.Boot("Menu");
        Assert.Equal("0", Text("TotalCashText"));
        Assert.Equal("Sign In", Text("SignInText"));
        Assert.True(Shown("DailyBonusObj"));
        Assert.True(Live("Day1"));
        Assert.False(Live("Day2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.Equal("BgMenu", Music.clip.name);
    }

    [Fact]
    public void ClaimingTheDailyBonusPaysAndTheNextDayOpensOnly24HoursLater()
    {
        Program.Boot("Menu");
        // Before any claim only Day1 is live, so pressing Day2 is refused and pays nothing.
        Assert.Contains("Day2 can't be pressed now", Do("click Day2"));
        Assert.Equal(0, Cash);
        Do("click Day1");
        Assert.Equal("500", Text("TotalCashText"));
        Assert.False(Shown("DailyBonusObj"));
        // The claim time is moved into the past: 23.9 hours keeps the bonus hidden, 24.1 hours
        // shows it again with Day2 as the live day.
        PlayerPrefs.SetString("DailyBonusTime", DateTime.Now.AddHours(-23.9).ToString());
        Program.Boot("Menu");
        Assert.False(Shown("DailyBonusObj"));
        PlayerPrefs.SetString("DailyBonusTime", DateTime.Now.AddHours(-24.1).ToString());
        Program.Boot("Menu");
        Assert.True(Shown("DailyBonusObj"));
        Assert.True(Live("Day2"));
        Assert.False(Live("Day1"));
    }

    [Fact]
    public void SettingsShowTheSavedSoundOffSoOnePressTurnsItOn()
    {
        // With sound saved as off, settings open on the VolumeOff control, and pressing it stores
        // 1 and sets listener volume to 1.
        PlayerPrefs.SetInt("Audio", 0);
        Program.Boot("Menu");
        Do("click SettingsButton");
        Assert.True(Shown("VolumeOff"));
        Assert.False(Shown("VolumeOn"));
        Do("click VolumeOff");
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void SigningInAndOutChangesTheLabel()
    {
        Program.Boot("Menu");
        Do("click SignInButton");
        Assert.Equal("Sign Out", Text("SignInText"));
        Do("click SignInButton");
        Assert.Equal("Sign In", Text("SignInText"));
    }

    [Fact]
    public void AFreeCoinsVideoPays500()
    {
        Program.Boot("Menu");
        Do("click PlayButton", "wait 1", "click UpGradeFreeCash", "click FreeCashVideo");
        Assert.Equal(500, Cash);
        Assert.Equal("500", Text("TotalCashText"));
    }

    [Fact]
    public void EachSocialFollowPays500OnceAndNothingOffline()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Program.Boot("Menu");
        // Offline the follow pays nothing and FacebookOK stays live, so the same button can be
        // pressed again once online.
        Do("click PlayButton", "wait 1", "click UpGradeFreeCash", "click FacebookOK");
        Assert.Equal(0, Cash);
        Assert.True(Live("FacebookOK"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Do("click FacebookOK");
        // After a paid follow the button is no longer interactable, so a repeat is refused and
        // cash stays 500.
        Assert.Contains("FacebookOK can't be pressed now", Do("click FacebookOK"));
        Assert.Equal(500, Cash);
        // Three follows make 1500; leaving and reopening the free-cash panel still shows all three
        // buttons spent.
        Do("click YouTubeOK", "click TwitterOK", "click FreeCashBack", "click UpGradeFreeCash");
        Assert.Equal("1500", Text("TotalCashText"));
        Assert.False(Live("FacebookOK") || Live("YouTubeOK") || Live("TwitterOK"));
    }

    /// <summary>
    /// Gives the numbers 1 to 5 of the cars whose Start button is showing.
    /// </summary>
    static int[] StartButtonsShown() => Enumerable.Range(1, 5).Where(i => Shown("Car" + i + "Start")).ToArray();

    [Fact]
    public void BrowsingTheGarageAfterPlay()
    {
        Program.Boot("Menu");
        Do("click PlayButton", "wait 1");
        // After Play and a one-second wait the title and main buttons have scaled to zero width.
        Assert.All(new[] { "Title", "PlayButton", "SettingsButton", "MoreGamesButton" }, o => Assert.Equal(0, Find(o).transform.localScale.x));
        Assert.True(Shown("LeftArrow") && Shown("RightArrow"));
        Assert.Contains("LeftArrow can't be pressed now", Do("click LeftArrow"));
        Assert.True(Shown("Car1"));
        Assert.Equal(new[] { 1 }, StartButtonsShown());
        Do("click RightArrow", "click RightArrow");
        Assert.True(Shown("Car3") && Shown("Car3Details"));
        Assert.False(Shown("Car1"));
        Assert.Equal("5000", Text("Car3Price"));
        Assert.Equal("5", Text("Car3Videos"));
        Assert.Empty(StartButtonsShown());
        // Two more presses reach Car5, where the right arrow turns non-interactable; four back
        // return to Car1.
        Do("click RightArrow", "click RightArrow");
        Assert.False(Live("RightArrow"));
        Do("click LeftArrow", "click LeftArrow", "click LeftArrow", "click LeftArrow");
        Assert.False(Live("LeftArrow"));
        Assert.Equal(new[] { 1 }, StartButtonsShown());
    }

    [Fact]
    public void BuyingACarWithJustEnoughCoinsAndOpeningTheShopWithout()
    {
        CostsManager.AddCash(5000);
        Program.Boot("Menu");
        // Exactly 5000 coins buy Car3, priced 5000, leaving 0 and its Start button showing.
        Do("click PlayButton", "wait 1", "click RightArrow", "click RightArrow", "click Car3Buy");
        Assert.Equal("0", Text("TotalCashText"));
        Assert.True(CostsManager.IsVUnLocked("Car3"));
        Assert.Equal(new[] { 3 }, StartButtonsShown());
        // With no coins left, Car4's Buy opens the shop and unlocks nothing.
        Do("click RightArrow", "click Car4Buy");
        Assert.True(Shown("ShopBg"));
        Assert.False(CostsManager.IsVUnLocked("Car4"));
    }

    [Fact]
    public void FiveVideosUnlockCar3()
    {
        Program.Boot("Menu");
        Do("click PlayButton", "wait 1", "click RightArrow", "click RightArrow");
        // Four videos lower Car3's remaining count from 5 to 1; the fifth unlocks it and hides its
        // video button.
        Do(Enumerable.Repeat("click Car3WatchVideo", 4).ToArray());
        Assert.Equal("1", Text("Car3Videos"));
        Assert.False(CostsManager.IsVUnLocked("Car3"));
        Do("click Car3WatchVideo");
        Assert.True(CostsManager.IsVUnLocked("Car3"));
        Assert.Equal(new[] { 3 }, StartButtonsShown());
        Assert.False(Shown("Car3WatchVideo"));
    }

    [Fact]
    public void SharingUnlocksCar2OnlyOnline()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Program.Boot("Menu");
        // The share outcome is checked after 1.1 seconds: offline it unlocks nothing, online it
        // unlocks Car2 and hides the share button.
        Do("click PlayButton", "wait 1", "click RightArrow", "click ShareButton", "wait 1.1");
        Assert.False(CostsManager.IsVUnLocked("Car2"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Do("click ShareButton", "wait 1.1");
        Assert.True(CostsManager.IsVUnLocked("Car2"));
        Assert.Equal(new[] { 2 }, StartButtonsShown());
        Assert.False(Shown("ShareButton"));
        Do("click LeftArrow");
        Assert.Equal(new[] { 1 }, StartButtonsShown());
    }

    [Fact]
    public void ShopStoreAndOfferBuysAreRefusedAsUnpaid()
    {
        Program.Boot("Menu");
        // Each purchase is reported refused by product id, the price labels stay BUY, and no coins
        // arrive.
        var said = Do("click ShopButton", "click CoinPack3", "click ShopBack",
            "click StoreButton", "click UnlockAllBuy", "click NoAdsBuy");
        Assert.Equal("BUY", Text("CoinPack3Price"));
        Assert.Equal("BUY", Text("NoAdsPrice"));
        Assert.Contains("coins_pack_3 refused", said);
        Assert.Contains("unlock_all_cars refused", said);
        Assert.Contains("no_ads refused", said);
        // Here the weekend offer shows after the first Play press, closes after its refused buy,
        // and does not return on the second press.
        Do("click StoreBack", "click PlayButton", "wait 1.5");
        Assert.True(Shown("OfferObj"));
        Assert.Equal("BUY", Text("OfferAmount"));
        Assert.Contains("weekend_offer refused", Do("click OfferBuy", "wait 1"));
        Assert.False(Shown("OfferObj"));
        Do("click UpgradeBack", "click PlayButton", "wait 2");
        Assert.False(Shown("OfferObj"));
        Assert.Equal(0, Cash);
    }

    [Fact]
    public void KeyDClearsThePath()
    {
        // Key D deletes the saved Path key outright.
        PlayerPrefs.SetInt("Path", 3);
        Program.Boot("Menu");
        Do("key D");
        Assert.False(PlayerPrefs.HasKey("Path"));
    }
}

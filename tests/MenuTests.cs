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
        Do("click DailyBonus.ClaimButtonClick 0");
        Assert.Equal("500", Text("TotalCashText"));
        Assert.False(Shown("DailyBonusObj"));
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
        PlayerPrefs.SetInt("Audio", 0);
        Program.Boot("Menu");
        Do("click Menu.OnSettingsClick");
        Assert.True(Shown("VolumeOff"));
        Assert.False(Shown("VolumeOn"));
        Do("click Menu.VolumeControl");
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void SigningInAndOutChangesTheLabel()
    {
        Program.Boot("Menu");
        Do("click Menu.SignInOut");
        Assert.Equal("Sign Out", Text("SignInText"));
        Do("click Menu.SignInOut");
        Assert.Equal("Sign In", Text("SignInText"));
    }

    [Fact]
    public void AFreeCoinsVideoPays500()
    {
        Program.Boot("Menu");
        Do("click Menu.OnUpgradeFreeCashClick", "click Menu.OnFreeCashClick");
        Assert.Equal(500, Cash);
        Assert.Equal("500", Text("TotalCashText"));
    }

    [Fact]
    public void EachSocialFollowPays500OnceAndNothingOffline()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Program.Boot("Menu");
        Do("click Menu.OnUpgradeFreeCashClick", "click UpgradeFreeCash.OnFaceBookClick");
        Assert.Equal(0, Cash);
        Assert.True(Live("FacebookOK"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Do("click UpgradeFreeCash.OnFaceBookClick", "click UpgradeFreeCash.OnYoutubeClick", "click UpgradeFreeCash.OnTwitterClick",
            "click UpgradeFreeCash.OnBackButtonClick", "click Menu.OnUpgradeFreeCashClick");
        Assert.Equal("1500", Text("TotalCashText"));
        Assert.False(Live("FacebookOK") || Live("YouTubeOK") || Live("TwitterOK"));
    }

    static int[] StartButtonsShown() => Enumerable.Range(1, 5).Where(i => Shown("Car" + i + "Start")).ToArray();

    [Fact]
    public void BrowsingTheGarageAfterPlay()
    {
        Program.Boot("Menu");
        Do("click Menu.OnMenuPlayClick", "wait 1");
        Assert.True(Shown("LeftArrow") && Shown("RightArrow"));
        Assert.False(Live("LeftArrow"));
        Assert.Equal(new[] { 1 }, StartButtonsShown());
        Do("click Menu.RightArrowPress", "click Menu.RightArrowPress");
        Assert.True(Shown("Car3") && Shown("Car3Details"));
        Assert.False(Shown("Car1"));
        Assert.Equal("5000", Text("Car3Price"));
        Assert.Equal("5", Text("Car3Videos"));
        Assert.Empty(StartButtonsShown());
        Do("click Menu.RightArrowPress", "click Menu.RightArrowPress");
        Assert.False(Live("RightArrow"));
        Do("click Menu.LeftArrowPress", "click Menu.LeftArrowPress", "click Menu.LeftArrowPress", "click Menu.LeftArrowPress");
        Assert.False(Live("LeftArrow"));
        Assert.Equal(new[] { 1 }, StartButtonsShown());
    }

    [Fact]
    public void BuyingACarWithJustEnoughCoinsAndOpeningTheShopWithout()
    {
        CostsManager.AddCash(5000);
        Program.Boot("Menu");
        Do("click Menu.OnMenuPlayClick", "wait 1", "click Menu.RightArrowPress", "click Menu.RightArrowPress", "click Menu.CarPickAmountClick");
        Assert.Equal("0", Text("TotalCashText"));
        Assert.True(CostsManager.IsVUnLocked("Car3"));
        Assert.Equal(new[] { 3 }, StartButtonsShown());
        Do("click Menu.RightArrowPress", "click Menu.CarPickAmountClick");
        Assert.True(Shown("ShopBg"));
        Assert.False(CostsManager.IsVUnLocked("Car4"));
    }

    [Fact]
    public void FiveVideosUnlockCar3()
    {
        Program.Boot("Menu");
        Do("click Menu.OnMenuPlayClick", "wait 1", "click Menu.RightArrowPress", "click Menu.RightArrowPress");
        Do(Enumerable.Repeat("click Menu.UnlockVideoDecrement", 4).ToArray());
        Assert.Equal("1", Text("Car3Videos"));
        Assert.False(CostsManager.IsVUnLocked("Car3"));
        Do("click Menu.UnlockVideoDecrement");
        Assert.True(CostsManager.IsVUnLocked("Car3"));
        Assert.Equal(new[] { 3 }, StartButtonsShown());
        Assert.False(Shown("Car3WatchVideo"));
    }

    [Fact]
    public void SharingUnlocksCar2OnlyOnline()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Program.Boot("Menu");
        Do("click Menu.OnMenuPlayClick", "wait 1", "click Menu.RightArrowPress", "click Menu.FshareToUnlockVehicle", "wait 1.1");
        Assert.False(CostsManager.IsVUnLocked("Car2"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Do("click Menu.FshareToUnlockVehicle", "wait 1.1");
        Assert.True(CostsManager.IsVUnLocked("Car2"));
        Assert.Equal(new[] { 2 }, StartButtonsShown());
        Assert.False(Shown("ShareButton"));
    }

    [Fact]
    public void ShopStoreAndOfferBuysAreRefusedAsUnpaid()
    {
        Program.Boot("Menu");
        var said = Do("click Menu.OnShopClick", "click Shop.ShopBuy 2", "click Menu.ShopBackClick",
            "click Menu.OnStoreClick", "click Store.UnlockAllBuy", "click Store.PurchaseNoAds");
        Assert.Equal("BUY", Text("CoinPack3Price"));
        Assert.Equal("BUY", Text("NoAdsPrice"));
        Assert.Contains("coins_pack_3 refused", said);
        Assert.Contains("unlock_all_cars refused", said);
        Assert.Contains("no_ads refused", said);
        Do("click Menu.OnStoreBackClick", "click Menu.OnMenuPlayClick", "wait 1.5");
        Assert.True(Shown("OfferObj"));
        Assert.Equal("BUY", Text("OfferAmount"));
        Assert.Contains("weekend_offer refused", Do("click Offer.OnOfferButtonClick", "wait 1"));
        Assert.False(Shown("OfferObj"));
        Do("click Menu.OnUpgradeBackClick", "click Menu.OnMenuPlayClick", "wait 2");
        Assert.False(Shown("OfferObj"));
        Assert.Equal(0, Cash);
    }

    [Fact]
    public void KeyDClearsThePath()
    {
        PlayerPrefs.SetInt("Path", 3);
        Program.Boot("Menu");
        Do("key D");
        Assert.False(PlayerPrefs.HasKey("Path"));
    }
}

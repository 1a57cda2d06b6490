/*
 * Plays races from the menu through typed commands and checks spawning, the timer, failing,
 * pausing, the wiper and finishing rewards. The track follows the saved Path value: Path 2 races
 * on _Scene03, and from Path 4 a win and Next lead to _Scene01, whose next win leads to _Scene02
 * with Path saved as 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Clean
{
    /// <summary>
    /// From a booted menu: Play, then the arrow to the car and its start button.
    /// </summary>
    static void StartRace(int car)
    {
        Do("click PlayButton", "wait 1");
        // Car N sits N-1 right-arrow presses from Car1, where the garage opens.
        for (int i = 1; i < car; i++)
        {
            Do("click RightArrow");
        }
        Do("click Car" + car + "Start");
    }

    [Fact]
    public void StartingARaceSpawnsTheChosenCarOnTheTrackPathPicks()
    {
        PlayerPrefs.SetInt("Path", 2);
        CostsManager.UnLockVehicle("Car2");
        Program.Boot("Menu");
        StartRace(2);
        Do("wait 1");
        Assert.Equal("_Scene03", Scene);
        Assert.True(Shown("Car2(Clone)"));
        Assert.Equal("Car2(Clone)", RCC_Camera.obj.playerCar.name);
        // One waited second shows as 00:01 and has already scrolled the water texture past -1.
        Assert.Equal("00:01", Text("Timer"));
        Assert.True(Find("WaterSlide").GetComponent<Renderer>().material.mainTextureOffset.x < -1);
    }

    [Fact]
    public void FallingOffShowsTheFailPopupThenRetryAndHome()
    {
        Program.Boot("Menu");
        StartRace(1);
        Do("wait 0.1");
        // An AI falling off is only hidden; the player falling off opens the fail popup, mutes the
        // music and asks for a level-fail ad.
        var said = Do("trigger FailZone AI2", "trigger FailZone Player");
        Assert.False(Shown("AI2"));
        Assert.True(Shown("FailPopUp"));
        Assert.True(Music.mute);
        Assert.Contains("LevelFail ad asked", said);
        // Retry reloads the same track with the AI back and the music unmuted.
        Do("click RetryButton");
        Assert.Equal("_Scene01", Scene);
        Assert.True(Shown("AI2"));
        Assert.False(Shown("FailPopUp") || Music.mute);
        Do("wait 0.1", "trigger FailZone Player", "click HomeButton");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void PauseStopsTimeAndResumeRestartsIt()
    {
        Program.Boot("Menu");
        StartRace(1);
        // The timer stays at 00:01 while paused for two seconds; after Resume two more seconds
        // make 00:03.
        Do("wait 1", "click PauseButton", "wait 2");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("00:01", Text("Timer"));
        Assert.True(Music.mute);
        Do("click ResumeButton", "wait 2");
        Assert.Equal("00:03", Text("Timer"));
        Assert.False(Music.mute);
    }

    [Fact]
    public void SpaceSwingsTheWiperAndAPausesIt()
    {
        Program.Boot("Test");
        // In the Test scene, half a second after Space the wiper's z angle lies between -100 and
        // -50, and A holds it where it is.
        Do("key Space", "wait 0.5");
        Assert.InRange(Find("Wiper").transform.eulerAngles.z, -100, -50);
        Do("key A");
        var paused = Find("Wiper").transform.eulerAngles.z;
        Do("wait 0.5");
        Assert.Equal(paused, Find("Wiper").transform.eulerAngles.z);
    }

    [Fact]
    public void FinishingThirdPays300OnceAndShowsNoNextButton()
    {
        Program.Boot("Menu");
        StartRace(1);
        Do("wait 0.1");
        Assert.Equal("BgGamePlay", Music.clip.name);
        // Two AIs finish before the player, so the player is third; the wait lets the complete
        // page reach full scale.
        Do("trigger FinishLine AI1", "trigger FinishLine AI2", "trigger FinishLine Player", "wait 1");
        Assert.DoesNotContain(Text("Row1Name"), new[] { "", "You" });
        Assert.DoesNotContain(Text("Row2Name"), new[] { "", "You" });
        Assert.Equal("You", Text("Row3Name"));
        Assert.Equal(new Color(1f, 210f / 255f, 0f), Find("Row3Name").GetComponent<Text>().color);
        Assert.False(Find("AI1").GetComponent<RCC_AICarController>().enabled);
        // Third place pays 300 and hides Next, so the race stays on _Scene01 until Home.
        Assert.Equal(300, Cash);
        Assert.Equal("300", Text("RewardText"));
        Assert.Equal(1, Find("LevelCompletePage").transform.localScale.x);
        Assert.False(Shown("NextButton"));
        Assert.Contains("NextButton can't be pressed now", Do("click NextButton"));
        Assert.Equal("_Scene01", Scene);
        Do("click CompleteHomeButton");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void WinningPays1000AndNextLeadsToTheNextTrackAfterTheFifthTheFirstWhereSixthPaysNothing()
    {
        PlayerPrefs.SetInt("Path", 4);
        CostsManager.UnLockVehicle("Car3");
        Program.Boot("Menu");
        StartRace(3);
        Do("wait 0.1", "trigger FinishLine Player");
        Assert.Equal(1000, Cash);
        Assert.True(Shown("NextButton"));
        Do("click NextButton", "wait 0.1");
        Assert.Equal("_Scene01", Scene);
        Assert.True(Shown("Car3(Clone)"));
        Do("trigger FinishLine Player", "click NextButton");
        Assert.Equal(1, PlayerPrefs.GetInt("Path"));
        Assert.Equal("_Scene02", Scene);
        // Five AIs finish first, so sixth pays 0 and the total stays 2000.
        Do("wait 0.1", "trigger FinishLine AI1", "trigger FinishLine AI2", "trigger FinishLine AI3", "trigger FinishLine AI4", "trigger FinishLine AI5", "trigger FinishLine Player");
        Assert.Equal(2000, Cash);
        Assert.Equal("0", Text("RewardText"));
    }
}

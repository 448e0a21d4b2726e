/*
 * Works the Map_0 menu and checks where it leads: Start_Button to Map_2 or, once IsJiaoXue_OK is
 * 1, Map_3; a key to Map_1 except after a click, with a menu open, or after Restart(true, null);
 * SetMenu and MessageMenu never open together; volume and music kept through a restart on one
 * temporary file; effect sounds silenced by Audio_TeXiao; records cleared by Delete_JiLv; and
 * Exit_Button stopping the engine.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void StartGoesToTheTutorialOnAFreshSaveAndToTheRunOnceItIsDone()
    {
        // Both are given values other than their starting ones so the checks after the click show
        // Start_Button resets them.
        All_GKDingYi.Player_IsOver = true;
        All_GKDingYi.Coin_Num = 9;
        Do("click Start_Button");
        Assert.Equal("Map_2", Application.loadedLevelName);
        Assert.False(All_GKDingYi.Player_IsOver);
        Assert.Equal(0, All_GKDingYi.Coin_Num);

        PlayerPrefs.SetInt("IsJiaoXue_OK", 1);
        Do("load Map_0", "click Start_Button");
        Assert.Equal("Map_3", Application.loadedLevelName);
    }

    [Fact]
    public void AnyKeyGoesToTheUpgradesButNotAClickNorWhileAMenuIsOpen()
    {
        // None of these leaves Map_0: a click on nothing, and Space while the messages are open,
        // both count for nothing.
        Do("click Nothing", "click Message_Button", "press Space", "click Message_Menu_Exit");
        Assert.Equal("Map_0", Application.loadedLevelName);
        Do("press Space");
        Assert.Equal("Map_1", Application.loadedLevelName);
    }

    [Fact]
    public void OnAndroidTheAndroidStartButtonGoesToTheUpgrades()
    {
        Do("click AndroidStart");
        Assert.Equal("Map_0", Application.loadedLevelName);
        // Before this restart AndroidStart changed nothing; after it Space no longer works and
        // only AndroidStart reaches Map_1.
        Restart(true, null);
        Do("press Space");
        Assert.Equal("Map_0", Application.loadedLevelName);
        Do("click AndroidStart");
        Assert.Equal("Map_1", Application.loadedLevelName);
    }

    [Fact]
    public void TheSettingsOpenAndCloseButNeverOverTheMessages()
    {
        Assert.Contains("shown: SetMenu", Do("click Set_Button"));
        Assert.DoesNotContain("shown", Do("click Set_Menu_Exit"));
        Do("click Message_Button", "click Set_Button");
        Assert.False(Shows("SetMenu"));
    }

    [Fact]
    public void TheMessagesOpenAndCloseButNeverOverTheSettings()
    {
        Assert.Contains("shown: MessageMenu", Do("click Message_Button"));
        Assert.DoesNotContain("shown", Do("click Message_Menu_Exit"));
        Do("click Set_Button", "click Message_Button");
        Assert.False(Shows("MessageMenu"));
    }

    [Fact]
    public void TheVolumeIsSavedAndEverySoundPlaysAtItAfterANewStart()
    {
        // Both restarts get the same file, so the second start sees what the first saved; the file
        // is removed at the end.
        string file = Path.GetTempFileName();
        Restart(false, file);
        Do("click Set_Button", "set Music_Size 0.4");
        Restart(false, file);
        Assert.Contains("music: BJ_Music at 0.4", Do("wait 1"));
        Do("click Start_Button", "wait 20");
        // The Jump sound in the run uses the same saved 0.4, not only the menu music.
        Assert.Contains("sound: Jump at 0.4", Do("press D"));
        File.Delete(file);
    }

    [Fact]
    public void TheBackgroundMusicTurnsOffAndOnAndIsSaved()
    {
        string file = Path.GetTempFileName();
        Restart(false, file);
        Assert.Contains("music: off", Do("click Set_Button", "click Audio_BJ"));
        Restart(false, file);
        Assert.Contains("music: off", Do("wait 1"));
        Do("click Set_Button");
        Assert.Contains("toggles: Audio_BJ on", Do("click Audio_BJ"));
        // Turning the music back on stores 1 under BJ_Sound.
        Assert.Equal(1, PlayerPrefs.GetInt("BJ_Sound"));
        Assert.Contains("music: BJ_Music", Do("click Set_Menu_Exit", "press Space"));
        File.Delete(file);
    }

    [Fact]
    public void NoEffectSoundPlaysWhileTheEffectsAreOff()
    {
        Do("click Set_Button", "click Audio_TeXiao", "click Set_Menu_Exit", "click Start_Button", "wait 20");
        Assert.Equal(0, PlayerPrefs.GetInt("TeXiao_Sound"));
        Assert.DoesNotContain("sound:", Do("press D", "wait 10"));
        // The runner still moves to x 2.2 on D, so only the sound is silenced, not the input.
        Assert.Equal(2.2f, Runner.position.x);
    }

    [Fact]
    public void ClearingTheRecordsSetsThemToZero()
    {
        // The records are stored before Map_0 is loaded again, so its labels show 50 and 90.
        PlayerPrefs.SetInt("Max_Mi", 50);
        PlayerPrefs.SetInt("MaxScore", 90);
        Assert.Contains("labels: MaxMi_Lable 50, MaxScore_Lable 90", Do("load Map_0", "click Set_Button"));
        Assert.Contains("labels: MaxMi_Lable 0, MaxScore_Lable 0", Do("click Delete_JiLv"));
        Assert.Equal(0, PlayerPrefs.GetInt("Max_Mi"));
        Assert.Equal(0, PlayerPrefs.GetInt("MaxScore"));
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        // The whole text must match exactly, trailing newline included.
        Assert.Equal("the game has quit\n", Do("click Exit_Button"));
        Assert.False(Engine.running);
    }
}

/*
 * Drives the upgrade screen reached from the first scene after Space, and checks its labels,
 * sliders and the values it saves in PlayerPrefs. Coin totals are set through PlayerPrefs before
 * each click, so each purchase's cost and effect can be traced step by step.
 */
using UnityEngine;
using Xunit;

public class UpgradeTests : Play
{
    [Fact]
    public void TheIntroRunnerWalksOnARoadThatMovesAheadWithTheHintOfItsPlatform()
    {
        // Space shows the PC hint; after an Android restart, the AndroidStart click shows the
        // Android one.
        Assert.Contains("shown: PC_TiShi", Do("press Space"));
        Do("wait 1000");
        Assert.True(GameObject.Find("Runner").transform.position.z > 96);
        // After 1000 frames the intro road's piece at 0, one of six spaced 32 apart, has moved
        // ahead to 192.
        Assert.Contains("road: z 192 32 64 96 128 160", Do("wait 1"));
        Restart(true, null);
        Assert.Contains("shown: Android_TiShi", Do("click AndroidStart"));
    }

    [Fact]
    public void TheSavedCoinTotalIsShown()
    {
        PlayerPrefs.SetInt("AllCoin", 250);
        Assert.Contains("All_JinBi_Lable 250", Do("press Space"));
    }

    [Fact]
    public void APurchaseFillsTheNextBarAndAFullBarRaisesTheLevel()
    {
        Do("press Space");
        Assert.Equal("1", Text("Player_DengJi"));
        Assert.Equal("100", Text("ShengJi_Coin"));
        // Level 1 costs 100; with no coins saved, the click leaves the XiCoin bar empty.
        Do("click ShengJi");
        Assert.Equal(0f, GameObject.Find("UISlider_XiCoin_Num").GetComponent<UISlider>().value);

        PlayerPrefs.SetInt("AllCoin", 1000);
        Do("click ShengJi");
        // Worked: 1000 coins buy a half bar for 100, leaving 900; the next purchase costs 200 and
        // fills the bar, leaving 700, raising the level to 2, setting the next cost to 210 and
        // adding one second to the XiCoin duration.
        Assert.Equal(0.5f, GameObject.Find("UISlider_XiCoin_Num").GetComponent<UISlider>().value);
        Assert.Equal(900, PlayerPrefs.GetInt("AllCoin"));
        Assert.Equal("200", Text("ShengJi_Coin"));
        Do("click ShengJi");
        Assert.Equal(700, PlayerPrefs.GetInt("AllCoin"));
        Assert.Equal("2", Text("Player_DengJi"));
        Assert.Equal("210", Text("ShengJi_Coin"));
        Assert.Equal(9, PlayerPrefs.GetInt("XiCoin_Max_Time"));
        Do("click ShengJi");
        // At level 2 the next purchase goes to the FanBei bar and fills it to 0.3355.
        Assert.Equal(0.3355f, GameObject.Find("UISlider_FanBei_Num").GetComponent<UISlider>().value);

        foreach (string bar in new[] { "XiCoin", "FanBei", "JiaJump", "WuDi" }) PlayerPrefs.SetFloat("UISlider_" + bar + "_Num", 1);
        PlayerPrefs.SetInt("Player_DengJi_Num", 5);
        PlayerPrefs.SetInt("Player_DengJi_I", 0);
        PlayerPrefs.SetInt("AllCoin", 2000);
        // The frame lets the screen read the edited prefs; at level 5 with every bar full, the
        // purchase costs 1050 (2000 down to 950) and starts the XiCoin bar again.
        Do("wait 1", "click ShengJi");
        Assert.Equal(0.3355f, GameObject.Find("UISlider_XiCoin_Num").GetComponent<UISlider>().value);
        Assert.Equal(950, PlayerPrefs.GetInt("AllCoin"));
        Assert.Equal("1100", Text("ShengJi_Coin"));

        PlayerPrefs.SetInt("Player_DengJi_Num", 13);
        Do("wait 1");
        // At level 13 both labels show Max.
        Assert.Equal("Max", Text("Player_DengJi"));
        Assert.Equal("Max", Text("ShengJi_Coin"));
    }

    [Fact]
    public void ThePowerUpDurationsAreShownAndFollowAnUpgrade()
    {
        // The defaults are 8, 7, 5 and 4; two purchases, 100 then 200, fill the XiCoin bar and
        // raise its duration to 9.
        Assert.Contains("XiCoin_Time_Num 8, FanBei_Time_Num 7, JiaJump_Time_Num 5, WuDi_Time_Num 4", Do("press Space", "wait 1"));
        PlayerPrefs.SetInt("AllCoin", 300);
        Assert.Contains("XiCoin_Time_Num 9", Do("click ShengJi", "click ShengJi", "wait 1"));
    }

    [Fact]
    public void StartFromTheUpgradesGoesToTheTutorialOrTheRun()
    {
        // Start_Game goes to Map_2 until IsJiaoXue_OK is 1, and to Map_3 after.
        Do("press Space", "click Start_Game");
        Assert.Equal("Map_2", Application.loadedLevelName);
        PlayerPrefs.SetInt("IsJiaoXue_OK", 1);
        Do("load Map_1", "click Start_Game");
        Assert.Equal("Map_3", Application.loadedLevelName);
    }
}

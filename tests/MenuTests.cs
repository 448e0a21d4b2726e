using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void StartGoesToTheTutorialOnAFreshSaveAndToTheRunOnceItIsDone()
    {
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
}

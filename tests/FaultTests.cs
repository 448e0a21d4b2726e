/*
 * Checks three runs of the game: that All_GKDingYi.Is_WuDi turns true on Map_3 with the runner
 * past z 32, that AllCoin survives a game over and a return to Map_0 while the next run still
 * moves, and that ForWard_Speed rises while WuDi_Time counts down and settles back.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The three faults of the run that were mended in place.</summary>
public class FaultTests : Play
{
    [Fact]
    public void AnInvincibilityPickupThatStaysCanBeReachedOnTheRun()
    {
        Do("load Map_3");
        WaitFor(() => All_GKDingYi.Is_WuDi, 1500);
        Assert.True(Runner.position.z > 32);
    }

    [Fact]
    public void BackToTheMenuAfterAGameOverKeepsTheCoinTotalAndTheNextRunGoesOn()
    {
        PlayerPrefs.SetInt("AllCoin", 100);
        Do("load Map_2");
        WaitFor(() => Shows("TiShi_1"));
        Do("press D");
        WaitFor(() => Shows("Over_Panel"));
        // 102 is the 100 stored above plus 2 gained on Map_2 before the game over.
        Assert.Equal(102, PlayerPrefs.GetInt("AllCoin"));
        Do("click FanHui_Map0", "wait 5");
        Assert.Equal(102, PlayerPrefs.GetInt("AllCoin"));
        Do("press Space", "click Start_Game", "wait 30");
        Assert.False(All_GKDingYi.Player_IsOver);
        Assert.True(Runner.position.z > 2);
    }

    [Fact]
    public void InvincibilityRaisesTheSpeedFromThatAtPickupAndReturnsToIt()
    {
        PlayerPrefs.SetInt("WuDi_Max_Time", 8);
        Do("load Map_3");
        float before = 0;
        // before keeps the speed of the last step on which Is_WuDi was still false, so it is the
        // speed just ahead of the change; the loop gives up after 1500 steps.
        for (int i = 0; i < 1500 && !All_GKDingYi.Is_WuDi; i++)
        {
            before = All_GKDingYi.ForWard_Speed;
            Do("wait 1");
        }
        float top = 0;
        while (All_GKDingYi.WuDi_Time > 3)
        {
            top = Math.Max(top, All_GKDingYi.ForWard_Speed);
            Do("wait 1");
        }
        Assert.True(before > 6);
        // With before at 7, top must reach at least 12.6.
        Assert.True(top >= before * 1.8f);
        Do("wait 60");
        // With before at 7, the speed must end between 5.5 and 8.5.
        Assert.InRange(All_GKDingYi.ForWard_Speed, before - 1.5f, before + 1.5f);
    }
}

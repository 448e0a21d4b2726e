/*
 * Drives the running scenes through the shared host and checks each rule of the run against the
 * host's event text, object positions and the static fields of All_GKDingYi. Each test begins from
 * a fresh start, loads Map_2 (where the TiShi prompts appear) or Map_3, and then steps frames with
 * "wait" or WaitFor. Pickups are put on the road by index through Place, so the effect of each one
 * can be set up at a known distance ahead of the runner.
 */
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

public class RunTests : Play
{
    /// <summary>
    /// Names of the objects under DaoJu_Parent, in child order; the spawned pickups are checked
    /// through this list.
    /// </summary>
    static string[] Pickups()
    {
        Transform parent = GameObject.Find("DaoJu_Parent").transform;
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).name).ToArray();
    }

    [Fact]
    public void TheRoadTheCameraAndTheCountersFollowTheRunnerAndTheSpeedRisesOnTheRun()
    {
        // Map_2 is used only to read the starting speed of 6; Map_3 then reports its road as ten
        // pieces 32 apart, from z 0 to 288.
        Do("load Map_2", "wait 60");
        Assert.Equal(6f, All_GKDingYi.ForWard_Speed);
        string seen = Do("load Map_3", "wait 60");
        Assert.Contains("road: z 0 32 64 96 128 160 192 224 256 288", seen);
        // The Mi_Lable text is the runner's z cut to an int, so a z of 37.8 reads 37.
        Assert.Contains("Mi_Lable " + (int)Runner.position.z, seen);
        Assert.InRange(GameObject.Find("Camera_Parent").transform.position.z, 1, Runner.position.z);
        // Once the runner passes z 70, the first two pieces move to the end: 0 and 32 become 320
        // and 352, so the list starts 320 352 64.
        WaitFor(() => Runner.position.z > 70);
        Assert.Contains("road: z 320 352 64", Do("wait 1"));
        Assert.True(All_GKDingYi.ForWard_Speed > 10);
    }

    [Fact]
    public void KeysChangeLaneJumpAndRollWithTheEffectSound()
    {
        Do("load Map_3", "wait 20");
        Assert.Contains("sound: Jump at 1", Do("press D", "wait 10"));
        Assert.Equal(2.2f, Runner.position.x);
        // Lanes are 2.2 apart and stop at ±2.2, so D, D, A, A, A takes x through 2.2, 2.2, 0, -2.2
        // and -2.2.
        Do("press D", "wait 10", "press A", "wait 10", "press A", "wait 10", "press A", "wait 10");
        Assert.Equal(-2.2f, Runner.position.x);
        // S pressed in the same frame as a lane change gives no roll.
        Assert.DoesNotContain("played Roll", Do("press D", "press S", "wait 10"));
        Assert.False(All_GKDingYi.Is_Rool);
        Assert.Contains("played JumpLoop, JumpLoop on", Do("press W", "wait 5"));
        Assert.True(Runner.position.y > 0.3f);
        // The roll is tried only once the runner is back on the ground.
        WaitFor(() => Runner.position.y == 0);
        Assert.Contains("played Roll", Do("press S"));
        Assert.True(All_GKDingYi.Is_Rool);
    }

    [Fact]
    public void SwipesMoveTheRunnerOnAndroid()
    {
        Restart(true, null);
        // Swipes do on Android what D, A, W and S do on the keyboard.
        Do("load Map_3", "wait 20", "swipe right", "wait 10");
        Assert.Equal(2.2f, Runner.position.x);
        Do("swipe left", "wait 10");
        Assert.Equal(0f, Runner.position.x);
        Assert.Contains("played JumpLoop", Do("swipe up", "wait 5"));
        WaitFor(() => Runner.position.y == 0);
        Assert.Contains("played Roll", Do("swipe down"));
    }

    [Fact]
    public void ACoinAddsOneAndTwoWithDoubleCoins()
    {
        Do("load Map_2");
        // The first prompt is waited for before D, as in the tutorial; that run then yields 2
        // coins.
        WaitFor(() => Shows("TiShi_1"));
        Assert.Contains("sound: Coin at 1", Do("press D", "wait 60"));
        Assert.Equal(2, All_GKDingYi.Coin_Num);

        Do("load Map_3");
        // Zeroed after the load so only the placed coins count; with pickup 3 taken at z 5, the
        // coins placed at z 10 read 10 on the label.
        All_GKDingYi.Coin_Num = 0;
        Place(3, 5);
        Place(0, 10);
        WaitFor(() => Runner.position.z > 30);
        Assert.Equal("10", Text("Coin_Lable"));
    }

    [Fact]
    public void APowerUpShowsItsIconWithACountdownFromItsDurationRedInTheLastThreeSeconds()
    {
        // The saved duration sets the countdown, so the label starts at 6.
        PlayerPrefs.SetInt("JiaJump_Max_Time", 6);
        Do("load Map_3");
        Place(1, 5);
        WaitFor(() => Shows("JiaJump"));
        Assert.Equal("6", Text("JiaJump_Lable"));
        Assert.Contains("effects: JiaJump_Effect", Do("press D"));
        TweenColor color = GameObject.Find("JiaJump").GetComponent<TweenColor>();
        WaitFor(() => Text("JiaJump_Lable") == "4");
        // The tween target stays white at 4 and turns red at 3.
        Assert.Equal(Color.white, color.to);
        WaitFor(() => Text("JiaJump_Lable") == "3");
        Assert.Equal(Color.red, color.to);
        // The 200 frames leave room for the last three seconds to run out.
        WaitFor(() => !Shows("JiaJump"), 200);
        Assert.False(All_GKDingYi.Is_JiaJump);
    }

    [Fact]
    public void DoubleJumpLetsTheRunnerJumpAgainInTheAir()
    {
        Do("load Map_3", "wait 20", "press W", "wait 15", "press W", "wait 10");
        // Without the power-up, a second W in the air doesn't lift the runner above 0.7.
        Assert.True(Runner.position.y < 0.7f);
        Place(1, Runner.position.z + 5);
        // Pickup 1 is placed 5 ahead of wherever the runner is; the double jump is tried again
        // only after it is taken and the runner has landed.
        WaitFor(() => All_GKDingYi.Is_JiaJump && Runner.position.y == 0);
        Do("press W", "wait 15", "press W", "wait 10");
        Assert.True(Runner.position.y > 0.9f);
    }

    [Fact]
    public void TheMagnetPullsCoinsWithinTenUnitsFromAnotherLane()
    {
        Do("load Map_3");
        // The magnet is taken at z 5, and the coins at z 20 stay in the centre lane while the
        // runner moves right; all 5 still count.
        Place(2, 5);
        Place(0, 20);
        WaitFor(() => Shows("XiCoin"));
        Do("press D");
        WaitFor(() => Runner.position.z > 40);
        Assert.Equal(2.2f, Runner.position.x);
        Assert.Equal(5, All_GKDingYi.Coin_Num);
    }

    [Fact]
    public void InvincibilityDestroysWhatItHits()
    {
        Do("load Map_3");
        // Placed again each frame until Cube_WuDi shows, so the test does not rest on one
        // placement being taken.
        do
        {
            Place(4, 5);
            Do("wait 1");
        }
        while (!Shows("Cube_WuDi"));
        // Pickups 7 and 5 are put at 12 and 22; the run goes on past 30 with neither left.
        Place(7, 12);
        Place(5, 22);
        WaitFor(() => Runner.position.z > 30);
        Assert.False(All_GKDingYi.Player_IsOver);
        Assert.False(Shows("Car_Body"));
        Assert.Empty(Object.FindObjectsOfType<Board_Box>());
    }

    [Fact]
    public void PickupsSpawnAheadWithTheOddsOfTheDistance()
    {
        // Near the start only coins and power-ups spawn; at z 1600 only obstacles do.
        Do("load Map_3", "wait 30");
        Assert.All(Pickups(), name => Assert.Contains(name, new[] { "Coins", "Cube_JiaJump", "Cube_XiCion", "Cube_FanBei", "Cube_WuDi" }));
        Runner.position = new Vector3(0, 0, 1600);
        Do("wait 30");
        Assert.NotEmpty(Pickups());
        Assert.All(Pickups(), name => Assert.Contains(name, new[] { "Bar", "Block", "Car", "Blocks", "Cars" }));
    }

    [Fact]
    public void PickupsPassedByOrFarOffWhileTheirPowerUpIsOnAreRemoved()
    {
        Do("load Map_3");
        Transform parent = GameObject.Find("DaoJu_Parent").transform;
        // Within 15 frames a Cube_JiaJump is reported spawned at z 128.
        Assert.Contains("Cube_JiaJump 128", Do("wait 15"));
        WaitFor(() => Shows("JiaJump"));
        // One more frame lets the taken power-up clear its own pickups lying more than 80 ahead.
        Do("wait 1");
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform pickup = parent.GetChild(i);
            Assert.False(pickup.name == "Cube_JiaJump" && pickup.position.z > Runner.position.z + 80);
        }
        WaitFor(() => Runner.position.z > 140);
        // Past z 140, nothing under DaoJu_Parent lies more than 32 behind the runner.
        Assert.All(Enumerable.Range(0, parent.childCount), i => Assert.True(parent.GetChild(i).position.z >= Runner.position.z - 32));
    }

    [Fact]
    public void ABarEndsTheRunUnlessTheRunnerRollsUnderIt()
    {
        Do("load Map_3");
        // The bar at 10 is survived by rolling once z passes 12; a second bar at 25, with no roll,
        // ends the run.
        Place(5, 10);
        WaitFor(() => Runner.position.z > 12);
        Do("press S");
        WaitFor(() => Runner.position.z > 16);
        Assert.False(All_GKDingYi.Player_IsOver);
        Place(5, 25);
        WaitFor(() => All_GKDingYi.Player_IsOver);
    }

    [Fact]
    public void ABlockOrACarEndsTheRunWithTheDeadRunnerThePanelAndOneSound()
    {
        Do("load Map_2");
        string seen = "";
        // Frames are read one at a time so the Game_Over sound can be counted over all 120.
        for (int i = 0; i < 120; i++) seen += Do("wait 1");
        Assert.True(All_GKDingYi.Player_IsOver);
        Assert.Single(seen.Split('\n'), line => line == "sound: Game_Over at 1");
        Assert.Contains("played Dead", seen);
        Assert.True(Shows("Over_Panel"));

        // Cleared by hand so the second run starts live; the test does not rely on loading Map_3
        // to reset it.
        All_GKDingYi.Player_IsOver = false;
        Do("load Map_3");
        Place(7, 5);
        WaitFor(() => All_GKDingYi.Player_IsOver);
        Assert.Contains("shown: Over_Panel", Do("wait 1"));
    }

    [Fact]
    public void GameOverAddsTheCoinsToTheTotalAndKeepsTheRecords()
    {
        // Worked: 100 saved plus the 2 tutorial coins gives 102; the run's 31 beats Max_Mi 10, but
        // its score 57 stays under MaxScore 1000.
        PlayerPrefs.SetInt("AllCoin", 100);
        PlayerPrefs.SetInt("Max_Mi", 10);
        PlayerPrefs.SetInt("MaxScore", 1000);
        Do("load Map_2");
        WaitFor(() => Shows("TiShi_1"));
        Do("press D");
        WaitFor(() => All_GKDingYi.Player_IsOver);
        string seen = Do("wait 1");
        Assert.Equal(102, PlayerPrefs.GetInt("AllCoin"));
        Assert.Contains("DangQianMi_Lable 31, DangQianScore_Lable 57, MaxMi_Lable 31, MaxScore_Lable 1000", seen);
        Assert.Equal(31, PlayerPrefs.GetInt("Max_Mi"));
        Assert.Equal(1000, PlayerPrefs.GetInt("MaxScore"));
    }

    [Fact]
    public void TheGameOverPanelPlaysAgainOrGoesBackToTheMenu()
    {
        Do("load Map_2");
        WaitFor(() => All_GKDingYi.Player_IsOver);
        // The panel is clicked one frame after game over, once it shows; going back to Map_1 also
        // sets Player_IsOver false and WuDi_Time to -1.
        Do("wait 1", "click FanHui_Map1");
        Assert.Equal("Map_1", Application.loadedLevelName);
        Assert.False(All_GKDingYi.Player_IsOver);
        Assert.Equal(-1, All_GKDingYi.WuDi_Time);
        Do("load Map_2");
        WaitFor(() => All_GKDingYi.Player_IsOver);
        Do("wait 1", "click FanHui_Map0");
        Assert.Equal("Map_0", Application.loadedLevelName);
    }

    [Fact]
    public void TheTutorialShowsEachPromptUntilItsKeyAndThenGoesToTheRun()
    {
        Do("click Start_Button");
        // Each prompt must hide on its own key before the next one is waited for.
        foreach (string[] lesson in new[] { new[] { "TiShi_1", "D" }, new[] { "TiShi_2", "A" }, new[] { "TiShi_3", "W" }, new[] { "TiShi_4", "S" } })
        {
            WaitFor(() => Shows(lesson[0]));
            Do("press " + lesson[1]);
            Assert.False(Shows(lesson[0]));
        }
        // After the last prompt the run loads within 200 frames and the tutorial is saved as done.
        WaitFor(() => Application.loadedLevelName == "Map_3", 200);
        Assert.Equal(1, PlayerPrefs.GetInt("IsJiaoXue_OK"));
        Assert.False(All_GKDingYi.Player_IsOver);
    }

    [Fact]
    public void AnySwipeHidesATutorialPrompt()
    {
        Restart(true, null);
        Do("load Map_2");
        WaitFor(() => Shows("TiShi_1"));
        // The first prompt is hidden by an upward swipe, not only by the swipe that matches its
        // key.
        Do("swipe up");
        Assert.False(Shows("TiShi_1"));
    }
}

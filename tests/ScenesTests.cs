/*
 * Drives whole scene flows on Player's simulated clock, where Run advances seconds and Frame
 * advances one frame. The tests cover a new game going through the loading screen and story to
 * Main with the tutorial panel, a continue going straight to Main, saving on pause, the coin
 * reward for time spent away, and the stage-500 ending. Several tests finish by asserting that
 * Player.Errors stayed empty.
 */
using UnityEngine;
using UnityPlayer;
using Xunit;

public class ScenesTests
{
    [Fact]
    public void NewGameGoesThroughTheStoryToMainWithTheTutorialPanel()
    {
        Game.Fresh();
        Player.LoadScene("Start");
        Player.Frame();
        // After one frame the text is "0 %" with a space, while the finished text "100%" has none,
        // so both exact strings are checked.
        Assert.Equal("0 %", Game.Text("StartGameLoadSelect.LoadingText"));
        Player.Run(0.5);
        Assert.Equal("100%", Game.Text("StartGameLoadSelect.LoadingText"));
        Assert.Equal(1f, Game.Find("StartGameLoadSelect.LoadingBar").GetComponent<UnityEngine.UI.Image>().fillAmount);
        Player.Run(1);
        Assert.Equal("NewGameStory", Player.SceneName);
        Player.Run(2);
        Assert.Equal("Main", Player.SceneName);
        Assert.True(Game.Find("MenuButtonSystemMaster.TutorialStartSaveNo").activeSelf);

        Game.Get<MenuButtonSystemMaster>().NewStartTutorial_Button();
        Assert.False(Game.Find("MenuButtonSystemMaster.TutorialStartSaveNo").activeSelf);
        Assert.Empty(Player.Errors);
    }

    [Fact]
    public void ContinueGoesStraightToMainWithTheSavedStageAndCoins()
    {
        Game.NewMain();
        MainStatusMaster.stage = 7;
        CoinGetMaster.coin = 12345;
        DiamondGetMaster.diamond = 150;
        Game.Restart();
        Assert.Equal("Main", Player.SceneName);
        Assert.Equal("7", Game.Text("MainStatusMaster.Stage_Text"));
        // 12345 coins use the same K format as BigNumberUtil.
        Assert.Equal("12.345K", Game.Text("CoinGetMaster.Coin_Text"));
        Assert.Equal("150", Game.Text("DiamondGetMaster.Diamond_Text"));
        Assert.False(Game.Find("MenuButtonSystemMaster.TutorialStartSaveNo").activeSelf);
        Assert.Empty(Player.Errors);
    }

    [Fact]
    public void SaveIsWrittenOnPauseAndQuitAndOutlivesTheProgram()
    {
        Game.NewMain();
        // Resuming from pause writes nothing, and only pausing sets the saveDate entry.
        Player.Pause(false);
        Assert.Equal(string.Empty, PlayerPrefs.GetString("saveDate"));
        Player.Pause(true);
        Assert.NotEqual(string.Empty, PlayerPrefs.GetString("saveDate"));
        CoinGetMaster.coin = 777;
        Game.Restart();
        // The coin change made after the pause save is still there after Restart, so quitting also
        // writes the save.
        Assert.Equal(777m, CoinGetMaster.coin);
    }

    [Theory]
    [InlineData(10, "プレイ外で 30 コイン獲得")]
    [InlineData(4, null)]
    public void ASaveFiveMinutesToTwoHoursOldGrantsCoinsOnStart(int minutesAway, string notice)
    {
        Game.NewMain();
        Game.Restart(() =>
        {
            string[] fields = PlayerPrefs.GetString("saveDate").Split(',');
            // Replaces the third-to-last comma field of the save with a time minutesAway in the
            // past, written in the current culture's default DateTime format.
            fields[fields.Length - 3] = System.DateTime.Now.AddMinutes(-minutesAway).ToString();
            PlayerPrefs.SetString("saveDate", string.Join(",", fields));
        });
        // Ten minutes away shows the notice and four minutes does not, since that is below the
        // five-minute minimum in the test name.
        Assert.Equal(notice != null, Game.Find("MainStatusMaster.PlayNoCoin_Obj").activeSelf);
        if (notice == null)
            return;
        Assert.Equal(notice, Game.Text("MainStatusMaster.PlayNoCoin_Text"));
        Assert.Equal(30m, CoinGetMaster.coin);
        // The notice hides again within 5.6 seconds.
        Player.Run(5.6);
        Assert.False(Game.Find("MainStatusMaster.PlayNoCoin_Obj").activeSelf);
    }

    [Fact]
    public void BeatingTheStage500BossFadesToTheEndingAndBackToStart()
    {
        Game.NewMain(() => { MainStatusMaster.stage = 500; EnemySettingMaster.enemy_count = 10; });
        EnemySettingMaster enemy = Game.Get<EnemySettingMaster>();
        enemy.BossBattleStart_Button();
        Player.Run(1);
        // Damage equal to the whole HP gauge beats the boss in one hit.
        enemy.AttackDamage(enemy.enemy_hp_gage);
        Player.Run(3);
        // A precision of 1 compares after rounding to one decimal place, so the fade is half done
        // at this point.
        Assert.Equal(0.5f, Game.Find("ScreenFadeManager").GetComponent<UnityEngine.UI.Image>().color.a, 1);
        Player.Run(3.1);
        Assert.Equal("End", Player.SceneName);
        // Field index 14 of the save string reads 501 once the stage-500 boss is beaten.
        Assert.Equal("501", PlayerPrefs.GetString("saveDate").Split(',')[14]);
        Assert.False(Game.Find("EndGame.ReStartButton_Obj").activeSelf);
        // The restart button appears only after a further 6.1 seconds in the End scene.
        Player.Run(6.1);
        Assert.True(Game.Find("EndGame.ReStartButton_Obj").activeSelf);
        Game.Get<EndGame>().ReStart_Button();
        Player.Frame();
        Assert.Equal("Start", Player.SceneName);
        Assert.Empty(Player.Errors);
    }
}

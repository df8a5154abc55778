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
        Game.Restart();
        Assert.Equal("Main", Player.SceneName);
        Assert.Equal("7", Game.Text("MainStatusMaster.Stage_Text"));
        Assert.Equal("12.345K", Game.Text("CoinGetMaster.Coin_Text"));
        Assert.False(Game.Find("MenuButtonSystemMaster.TutorialStartSaveNo").activeSelf);
        Assert.Empty(Player.Errors);
    }
}

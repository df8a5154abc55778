/*
 * Checks the menu screens and settings through MenuButtonSystemMaster's button methods. It covers
 * paging, the closing order, background and music choices, the volumes and toggles, the data
 * screen, trophies, the item store, the movie bonus, sharing, store links, debug keys and screen
 * size. Messages the player prints for audio, sharing and links are caught through Printed. Online
 * and offline paths are set with Player.Online, and saved fields are read back from the
 * comma-separated save string.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Sends the player's printed lines to a new list from this call on; earlier lines are not in
    /// it.
    /// </summary>
    static List<string> Printed()
    {
        List<string> printed = new List<string>();
        Player.Output = printed.Add;
        return printed;
    }

    [Fact]
    public void MenusOpenPageAndCloseAndOtherScreensStepBack()
    {
        Game.NewMain();
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        menu.Menu_00_Open_Button();
        // Menu 0 has three pages. The left arrow is hidden on the first page and the right arrow
        // on the last.
        Assert.Equal("1 / 3", Game.Text("MenuButtonSystemMaster.PageText_Obj"));
        Assert.False(Game.Find("MenuButtonSystemMaster.LeftArrow").activeSelf);
        menu.Menu_Right_Button();
        menu.Menu_Right_Button();
        Assert.Equal("3 / 3", Game.Text("MenuButtonSystemMaster.PageText_Obj"));
        Assert.False(Game.Find("MenuButtonSystemMaster.RightArrow").activeSelf);
        Assert.True(Game.Find("MenuButtonSystemMaster.Menu_00[2]").activeSelf);
        Assert.False(Game.Find("MenuButtonSystemMaster.Menu_00[1]").activeSelf);
        menu.Menu_Left_Button();
        Assert.Equal("2 / 3", Game.Text("MenuButtonSystemMaster.PageText_Obj"));
        // Close from a page shuts the whole menu and its dark background.
        menu.Menu_Close_Button();
        Assert.False(Game.Find("MenuButtonSystemMaster.Menu[0]").activeSelf);
        Assert.False(Game.Find("MenuButtonSystemMaster.BlackBackGround").activeSelf);

        menu.Menu_05_Open_Button();
        menu.Menu_05_Open_Story_Button();
        Assert.True(Game.Find("MenuButtonSystemMaster.Menu_05_Story").activeSelf);
        // From the story screen, Close first steps back to menu 5; only the next Close shuts it.
        menu.Menu_Close_Button();
        Assert.False(Game.Find("MenuButtonSystemMaster.Menu_05_Story").activeSelf);
        Assert.True(Game.Find("MenuButtonSystemMaster.Menu[5]").activeSelf);
        menu.Menu_Close_Button();
        Assert.False(Game.Find("MenuButtonSystemMaster.Menu[5]").activeSelf);
    }

    [Fact]
    public void BackgroundAndMusicChoicesShowPlayAndAreSaved()
    {
        Game.NewMain();
        List<string> printed = Printed();
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        menu.Menu_BackGround_Open_Button();
        menu.Menu_BackGround_ImageChange(3);
        Assert.Equal("MenuButtonSystemMaster.BackGround_Sprite[3]", menu.BackGround_SR.sprite.name);
        // The chosen background is shown at full red and the others are dimmed to half.
        Assert.Equal(1f, menu.Menu_BackGround_Image[3].color.r);
        Assert.Equal(0.5f, menu.Menu_BackGround_Image[0].color.r);
        menu.Menu_AudioSelect_ImageChange(2);
        Assert.Contains("[audio] BGM plays MenuButtonSystemMaster.Menu_AudioSelect_AudioClip[2] at volume 0.5", printed);
        SaveSystemMaster.Save();
        string[] save = PlayerPrefs.GetString("saveDate").Split(',');
        // The background and the music choice are the 20th and 21st fields of the save string.
        Assert.Equal(new[] { "3", "2" }, new[] { save[19], save[20] });
    }

    [Fact]
    public void SettingsSlidersSetTheVolumesAndTheTogglesSwitch()
    {
        Game.NewMain();
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        // The sliders work in tenths: 7 gives a BGM volume of 0.7, applied to the playing source,
        // and 2 gives 0.2 for sound effects.
        menu.Menu_Setting_Slider[0].value = 7;
        menu.Menu_Setting_Slider[1].value = 2;
        Assert.Equal(0.7f, MainStatusMaster.audio_volume_BGM, 5);
        Assert.Equal(0.7f, Game.Find("BGM").GetComponent<AudioSource>().volume, 5);
        Assert.Equal(0.2f, MainStatusMaster.audio_volume_SE, 5);
        menu.Setting_DamageText_Button();
        // The damage-text toggle switches to 1 and its icon to the second sprite. The tap-effect
        // toggle, pressed twice, ends back at 0.
        menu.Setting_TapEffect_Button();
        Assert.Equal(1, MainStatusMaster.setting_damageText_on_off);
        Assert.Equal("MenuButtonSystemMaster.Menu_Setting_Sprite[1]", menu.Menu_Setting_Image[1].sprite.name);
        menu.Setting_TapEffect_Button();
        Assert.Equal(0, MainStatusMaster.setting_tapEffect_on_off);
    }

    [Fact]
    public void TheDataScreenShowsTheStatsAndThePlayClock()
    {
        Game.NewMain();
        Game.Get<MenuButtonSystemMaster>().Menu_04_Open_Button();
        Game.Get<MainAttackMaster>().TapAttack_Button();
        // With the data screen open, three seconds show as 00:00:03 and the single tap appears in
        // the stats.
        Player.Run(3);
        Assert.Equal("00:00:03", Game.Text("MainStatusMaster.DateValue_Text[9]"));
        Assert.Equal("1", Game.Text("MainStatusMaster.DateValue_Text[1]"));
        Assert.Equal("1", Game.Text("MainStatusMaster.DateValue_Text[0]"));
    }

    [Fact]
    public void TrophiesBecomeClaimableAndPayOnceButNotOffline()
    {
        // Stage 10 makes trophy 25 claimable but not trophy 26.
        Game.NewMain(() => { MainStatusMaster.stage = 10; });
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        Assert.True(menu.TrophyDiamondGetButton[25].interactable);
        Assert.False(menu.TrophyDiamondGetButton[26].interactable);
        Player.Online = false;
        // Offline, claiming opens the error window and pays nothing; its close button hides it.
        menu.TrophyDiamondGet_Button(25);
        Assert.True(menu.ErrorWindow.activeSelf);
        Assert.Equal(0, DiamondGetMaster.diamond);
        menu.ErrorWindowClose_Button();
        Assert.False(menu.ErrorWindow.activeSelf);

        Player.Online = true;
        menu.TrophyDiamondGet_Button(25);
        // Claiming twice pays 5 diamonds only once, then marks the trophy as obtained and disables
        // its button.
        menu.TrophyDiamondGet_Button(25);
        Assert.Equal(5, DiamondGetMaster.diamond);
        Assert.Equal("入手済み", Game.Text("MenuButtonSystemMaster.TrophyGet_Text[25]"));
        Assert.False(menu.TrophyDiamondGetButton[25].interactable);
    }

    [Fact]
    public void TheItemStoreTakesTheDiamondCountFromTheStoreAndNothingIsPaidForInIt()
    {
        Game.NewMain(() => { DiamondGetMaster.diamond = 30; });
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        Player.Online = false;
        // Offline, adding money opens the error window instead of the store window.
        menu.Menu_05_ItemMoneyAdd_Button();
        Assert.True(menu.ErrorWindow.activeSelf);
        Assert.False(menu.Menu_05_ItemStoreWindow[0].activeSelf);

        Player.Online = true;
        menu.Menu_05_ItemMoneyAdd_Button();
        menu.Menu_05_ItemStoreOpen_Button();
        Assert.True(menu.Menu_05_ItemStoreWindow[1].activeSelf);
        // Opening and closing the store without a purchase leaves the diamonds at 30.
        menu.Menu_05_ItemStoreClose_Button();
        Assert.Equal(30, DiamondGetMaster.diamond);

        menu.Menu_05_ItemStoreOpen_Button();
        // A completed purchase of 50 is applied when the store closes: 30 + 50 = 80, shown on the
        // label and saved as the 14th field.
        Game.Get<ItemStoreCloudSystem>().CompletePurchaseForTest(50);
        menu.Menu_05_ItemStoreClose_Button();
        Assert.Equal(80, DiamondGetMaster.diamond);
        Assert.Equal("80", Game.Text("DiamondGetMaster.Diamond_Text"));
        Assert.Equal("80", PlayerPrefs.GetString("saveDate").Split(',')[13]);
    }

    [Fact]
    public void TheMovieBonusIsOfferedGrantedAndFailsWithNoVideo()
    {
        Game.NewMain();
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        // One more frame after the first shows the movie icon.
        Player.Frame();
        Assert.True(menu.Menu_Movie_Icon.activeSelf);
        // The offer can differ between opens, so the button is pressed until the coin offer
        // appears. The music stops while the offer is open.
        do
            menu.Menu_Movie_Open_Button();
        while (!Game.Text("MenuButtonSystemMaster.Menu_Movie_Text[0]").Contains("タップ分のコイン獲得"));
        Assert.False(Game.Find("BGM").GetComponent<AudioSource>().isPlaying);
        // Yes pays 1000 coins and reports them as 1.000K.
        menu.Movie_Yes_Button();
        Assert.Equal(1000m, CoinGetMaster.coin);
        Assert.Equal("『1.000Kコイン獲得』", Game.Text("MenuButtonSystemMaster.Menu_Movie_Text[1]"));
        // Closing resumes the music and hides the icon until between 299 and 301 seconds later.
        menu.Movie_Close_Button();
        Assert.True(Game.Find("BGM").GetComponent<AudioSource>().isPlaying);
        Assert.False(menu.Menu_Movie_Icon.activeSelf);
        Player.Run(299);
        Assert.False(menu.Menu_Movie_Icon.activeSelf);
        Player.Run(2);
        Assert.True(menu.Menu_Movie_Icon.activeSelf);

        // Offline, playing the movie fails and says so.
        Player.Online = false;
        menu.Menu_Movie_Open_Button();
        menu.Movie_Yes_Button();
        Assert.Equal("再生失敗", Game.Text("MenuButtonSystemMaster.Menu_Movie_Text[1]"));
    }

    [Fact]
    public void ShareTakesAScreenshotAndSharesTheDefeatCount()
    {
        Game.NewMain();
        MainStatusMaster.date_value_2 = 42;
        List<string> printed = Printed();
        Game.Get<MenuButtonSystemMaster>().OnPushShare_Button();
        // Sharing stops game time for the screenshot, which is restored on the next frame.
        Assert.Equal(0f, Time.timeScale);
        Player.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("screenShot.png", Player.LastScreenshot);
        // The shared line quotes the defeat count, 42, and ends with the screenshot file.
        Assert.Contains(printed, line => line.StartsWith("[share] 魔王の娘が勇者に！？ 魔族を 42 体 撃破した。") && line.EndsWith("screenShot.png)"));
    }

    [Fact]
    public void StoreLinksOpenTheStorePages()
    {
        Game.NewMain();
        List<string> printed = Printed();
        // Each button prints one open-url line, in the order pressed.
        Game.Get<MenuButtonSystemMaster>().Menu_05_AppDeveloperWeb_Button();
        Game.Get<MenuButtonSystemMaster>().Menu_05_AppReviewWeb_Button();
        Assert.Equal(new[] { "[open url] https://play.google.com/store/apps/developer?id=ExampleDeveloper", "[open url] https://play.google.com/store/apps/details?id=com.example.DevilMusumeHero" }, printed);
    }

    [Fact]
    public void KeyPRestartsACoroutineByNameAndKeyLStopsTheStatusCoroutines()
    {
        Game.NewMain();
        // P restarts a coroutine by name, which the player rejects with one logged error after two
        // frames.
        Player.PressKey(KeyCode.P);
        Player.Frame();
        Player.Frame();
        Assert.Equal(new[] { "Coroutine 'CoinGet_Active_IE' couldn't be started!" }, Player.Errors);
        // L stops the status coroutines, so three seconds later the play clock still reads
        // 00:00:00.
        Player.PressKey(KeyCode.L);
        Player.Run(3);
        Assert.Equal("00:00:00", Game.Text("MainStatusMaster.DateValue_Text[9]"));
    }

    [Fact]
    public void ScreenScaleCapsTheResolutionAtMaxHeight()
    {
        Game.Fresh();
        // The Start scene's first frame sets the screen to 768 × 1024.
        Player.LoadScene("Start");
        Player.Frame();
        Assert.Equal(768, Screen.width);
        Assert.Equal(1024, Screen.height);
    }
}

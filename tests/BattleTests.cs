/*
 * Drives the Main scene's battle through the Game and Player helpers. Each test starts a new game,
 * taps or calls component methods directly, and advances frames or seconds of game time. It then
 * checks label texts, static counters, the saved prefs string and which named objects are active.
 * Tap presses the tap button and runs one frame per press, so damage labels and effects exist
 * before the asserts read them.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Each press gets its own frame; pressing several times inside one frame would leave the
    /// per-frame work for the presses undone before the next one.
    /// </summary>
    static void Tap(int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            Game.Get<MainAttackMaster>().TapAttack_Button();
            Player.Frame();
        }
    }

    [Fact]
    public void ATapHitsTheEnemyShowsItsDamageAndCreditsCoinsTwoSecondsLater()
    {
        Game.NewMain();
        Tap();
        // A new game's first enemy starts at 218 HP and one tap deals 10, so 218 − 10 = 208 and
        // the gauge fills to 1 − 10/218.
        Assert.Equal("208 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
        Assert.Equal(1f - 10f / 218f, Game.Find("EnemySettingMaster.HP_Gage").GetComponent<Image>().fillAmount, 3);
        Assert.Equal("10", Game.Text("AttackDamagePreview.Instantiate_Obj"));
        // The tap is counted at once, while its coin only arrives after two seconds of game time.
        Assert.Equal(1m, MainStatusMaster.date_value_1);
        Assert.Equal(0m, CoinGetMaster.coin);
        Player.Run(2);
        Assert.Equal(1m, CoinGetMaster.coin);
        Assert.Equal("1", Game.Text("CoinGetMaster.Coin_Text"));

        // Turning the damage-text setting off keeps the damage but hides the floating label: 208 −
        // 10 = 198 with no active clone.
        Game.Get<MenuButtonSystemMaster>().Setting_DamageText_Button();
        Tap();
        Assert.Equal("198 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
        Assert.DoesNotContain(Player.Objects, o => o.name == "AttackDamagePreview.Instantiate_Obj(Clone)" && o.activeSelf);
        Assert.Empty(Player.Errors);
    }

    [Fact]
    public void AReusedDamageLabelSlotKeepsOneHideHandler()
    {
        Game.NewMain();
        AttackDamagePreview preview = Game.Get<AttackDamagePreview>();
        for (int round = 0; round < 2; round++)
        {
            for (int i = 0; i < 50; i++)
                preview.DamageTextSetView(10);
            Player.Run(1.1);
        }
        // Reaches the private timer array by reflection and takes its first slot, the one reused
        // by all 100 labels shown over the two rounds.
        object timer = ((System.Array)typeof(AttackDamagePreview).GetField("timer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview)).GetValue(0);
        System.Delegate finished = (System.Delegate)timer.GetType().GetField("Finished", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(timer);
        // One handler after 100 reuses shows that restarting a slot does not stack further
        // Finished handlers.
        Assert.Single(finished.GetInvocationList());
        Assert.False(Game.Find("AttackDamagePreview.Instantiate_Obj").activeSelf);
    }

    [Fact]
    public void TapDamageTakesTheItemTheBoostAndTheCriticalAndPowerUpSkills()
    {
        Game.NewMain();
        MainStatusMaster._0_ItemFlag_0 = 1;
        MainStatusMaster.privilege_flag_05 = true;
        MainStatusMaster.Skill_Level_2 = MainStatusMaster.Skill_Level_4 = 1;
        MainStatusMaster.SkillMultiple_2 = 100;
        Game.Get<MainAttackMaster>().SkillAttack_Button(2);
        Game.Get<MainAttackMaster>().SkillAttack_Button(4);
        Player.Frame();
        Tap();
        // floor(floor(10 × 1.05 × 80 × ((1 + 70) / 100 + 0.9)) × 1.8) = floor(1352 × 1.8)
        Assert.Equal("2.433K", Game.Text("AttackDamagePreview.Instantiate_Obj"));
        Assert.Equal(2.7f, Game.Find("AttackDamagePreview.Instantiate_Obj").transform.localScale.x);
        // 2433 damage is far above the 218 HP, and the label stops at 0 rather than going
        // negative.
        Assert.Equal("0 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
    }

    [Fact]
    public void AHeroHitWithAnItemOwnedLeavesTheHpTextWithoutAFraction()
    {
        // Fresh instead of NewMain, because the hero level and item flag must be set before the
        // scene loads and no single first frame is wanted here.
        Game.Fresh();
        MainStatusMaster.OnnaKisi_Level = 1;
        MainStatusMaster._1_ItemFlag_0 = 1;
        Player.LoadScene("Main");
        // Seven seconds leave the unlocked hero time to attack at least once.
        Player.Run(7);
        // The item makes the hero's damage fractional, so the stored HP has a fraction while the
        // label still shows a whole number.
        Assert.NotEqual(decimal.Floor(Game.Get<EnemySettingMaster>().enemy_hp_gage), Game.Get<EnemySettingMaster>().enemy_hp_gage);
        Assert.Matches(new Regex(@"^\d+ HP$"), Game.Text("EnemySettingMaster.HP_Gage_Text"));
    }

    [Fact]
    public void ADefeatBringsTheNextEnemyAndSaves()
    {
        Game.NewMain();
        // 22 taps of 10 give 220, enough for the 218 HP enemy, so one defeat is counted and saved
        // at once.
        Tap(22);
        Assert.Equal("1/10", Game.Text("EnemySettingMaster.EnemyCount_Text"));
        // The defeat count is the third comma-separated field of the save string.
        Assert.Equal("1", PlayerPrefs.GetString("saveDate").Split(",")[2]);
        // The next enemy appears a second later, at full scale and with a fresh 218 HP.
        Player.Run(1);
        GameObject enemy = Game.Find("EnemySettingMaster.Enemy_Obj");
        Assert.Equal(new Vector3(2.5f, 2.5f, 2.5f), enemy.transform.localScale);
        Assert.StartsWith("enemy_", enemy.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("218 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
        Assert.Equal(1m, MainStatusMaster.date_value_2);
    }

    [Fact]
    public void TheBossComesAtTenDefeatsAndBeatingItAdvancesTheStage()
    {
        // The setup runs after Fresh and before the scene loads, so the scene starts one defeat
        // short of the boss.
        Game.NewMain(() => { EnemySettingMaster.enemy_count = 9; });
        EnemySettingMaster enemy = Game.Get<EnemySettingMaster>();
        // 1000 damage defeats the 218 HP enemy; the count reaches 10/10 and the boss timer shows.
        enemy.AttackDamage(1000);
        Assert.Equal("10/10", Game.Text("EnemySettingMaster.EnemyCount_Text"));
        Assert.True(Game.Find("EnemySettingMaster.EnemyBossTime_Obj").activeSelf);
        Player.Run(1);
        // The boss arrives a second later with 1090 HP, which the label writes with three decimals
        // and a K suffix.
        Assert.Equal("1.090K HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
        // Exactly 1090 damage defeats the boss; the stage goes to 2 and the count back to 0/10.
        enemy.AttackDamage(1090);
        Assert.Equal("2", Game.Text("MainStatusMaster.Stage_Text"));
        Assert.Equal("0/10", Game.Text("EnemySettingMaster.EnemyCount_Text"));
        Assert.False(Game.Find("EnemySettingMaster.EnemyBossTime_Obj").activeSelf);
    }

    [Fact]
    public void TheTimeLimitOrTheBackButtonFailsTheBossAndStartTriesAgain()
    {
        Game.NewMain(() => { EnemySettingMaster.enemy_count = 9; });
        EnemySettingMaster enemy = Game.Get<EnemySettingMaster>();
        enemy.AttackDamage(1000);
        // 17.5 seconds after the defeat the boss has not failed yet, but by 18.5 seconds it has.
        Player.Run(17.5);
        Assert.False(Game.Find("EnemySettingMaster.BossBattleFailed_UIObj").activeSelf);
        Player.Run(1);
        Assert.True(Game.Find("EnemySettingMaster.BossBattleFailed_UIObj").activeSelf);
        // A failed boss offers the second boss button, and a normal 218 HP enemy returns.
        Assert.True(Game.Find("EnemySettingMaster.Enemy_Boss_Button_Obj[1]").activeSelf);
        Assert.Equal("218 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));

        // Start retries the boss, which a second later has its full 1090 HP again.
        enemy.BossBattleStart_Button();
        Player.Run(1);
        Assert.Equal("1.090K HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
        Assert.True(Game.Find("EnemySettingMaster.EnemyBossTime_Obj").activeSelf);
        // Back fails the boss at once; the count stays 10/10 and the stage stays 1.
        enemy.BossBattleBack_Button();
        Player.Run(1);
        Assert.True(Game.Find("EnemySettingMaster.BossBattleFailed_UIObj").activeSelf);
        Assert.Equal("10/10", Game.Text("EnemySettingMaster.EnemyCount_Text"));
        Assert.Equal(1m, MainStatusMaster.stage);
    }

    [Fact]
    public void EachSecondsDamageIsShownAndTheBestIsKept()
    {
        Game.NewMain();
        // Three taps in one second show 30; the next second's single tap shows 10.
        Tap(3);
        Player.Run(1);
        Assert.Equal("30", Game.Text("AttackDamagePreview.LimitDamageView"));
        Tap();
        Player.Run(1);
        Assert.Equal("10", Game.Text("AttackDamagePreview.LimitDamageView"));
        // The best second, 30, is kept even after a weaker one.
        Assert.Equal(30m, MainStatusMaster.date_value_5);
    }

    [Fact]
    public void ATouchShowsTheTapEffectWhereItTouchedForASecond()
    {
        Game.NewMain();
        GameObject effect = Game.Find("MainAttackMaster.Instantiate_ScreenTapEffect_Obj");
        // The touch at pixel (1152, 1024) puts the effect at world (1.875, 0, 0), and it is hidden
        // again within 1.1 seconds.
        Player.Tap(1152, 1024);
        Player.Frame();
        Assert.True(effect.activeSelf);
        Assert.Equal(new Vector3(1.875f, 0f, 0f), effect.transform.position);
        Player.Run(1.1);
        Assert.False(effect.activeSelf);

        // Setting the flag to 1 turns the tap effect off, so the same touch shows nothing.
        MainStatusMaster.setting_tapEffect_on_off = 1;
        Player.Tap(1152, 1024);
        Player.Frame();
        Assert.False(effect.activeSelf);
    }
}

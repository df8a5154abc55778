/*
 * Checks the hero and skill upgrades, the items and the heroes' effect in battle. Tests seed
 * coins, levels or stage in the NewMain setup so the scene starts with them. They then press the
 * upgrade buttons on MainStatusMaster and read back the labels, static levels and coin totals.
 * Worked prices in the comments follow from the coin amounts the asserts check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

public class HeroTests
{
    [Fact]
    public void LevelUpButtonsBuyLevelsWithCoinsUnlockHeroesAndShowThePlusPrices()
    {
        Game.NewMain(() => { CoinGetMaster.coin = 3690; });
        MainStatusMaster status = Game.Get<MainStatusMaster>();
        // The first level costs 200 (3690 → 3490), unlocks the hero and shows 220 as the next
        // price.
        status.LevelUp_1_Button(1);
        Assert.True(Game.Find("MainAttackMaster.OnnaKisi_Obj").activeSelf);
        Assert.Equal("1", Game.Text("MainStatusMaster.OnnaKisi_Level_Text"));
        Assert.Equal("220", Game.Text("MainStatusMaster.OnnaKisi_LevelUp_Coin_Text"));
        Assert.Equal(3490m, CoinGetMaster.coin);
        // The next ten levels cost 220 + 242 + ... + 514 = 3490.
        Assert.True(Game.Find("MainStatusMaster.OnnaKisi_Level_Plus[0]").activeSelf);
        Assert.Equal("3.490K", Game.Text("MainStatusMaster.OnnaKisi_LevelUp_Coin_Plus_Text[0]"));
        // The ten-level price is shown only briefly: within 2.1 seconds it is hidden.
        Player.Run(2.1);
        Assert.False(Game.Find("MainStatusMaster.OnnaKisi_Level_Plus[0]").activeSelf);

        // Ten levels asked for, three paid for: 220 + 242 + 266 of the 800 coins.
        CoinGetMaster.coin = 800;
        status.LevelUp_10_Button(1);
        Assert.Equal(4, MainStatusMaster.OnnaKisi_Level);
        // 800 − 728 leaves 72 coins, and the level goes from 1 to 4.
        Assert.Equal(72m, CoinGetMaster.coin);

        MainStatusMaster.OnnaKisi_Level = 999;
        CoinGetMaster.coin = 1000;
        // From level 999 a fifty-level press stops at 1000, shows the max label and hides the plus
        // price.
        status.LevelUp_50_Button(1);
        Assert.Equal("1000（MAX）", Game.Text("MainStatusMaster.OnnaKisi_Level_Text"));
        Assert.False(Game.Find("MainStatusMaster.OnnaKisi_Level_Plus[1]").activeSelf);
    }

    [Fact]
    public void AnUnlockedHeroMovesOutHitsTheEnemyAndComesBack()
    {
        Game.NewMain(() => { MainStatusMaster.OnnaKisi_Level = 1; });
        Transform hero = Game.Find("MainAttackMaster.OnnaKisi_Obj").transform;
        bool movedOut = false;
        // The loop stops once the enemy's HP leaves 218 or after 210 frames, noting whether the
        // hero ever left the origin.
        for (int frame = 0; frame < 30 * 7 && Game.Get<EnemySettingMaster>().enemy_hp_gage == 218; frame++)
        {
            Player.Frame();
            movedOut |= hero.position != Vector3.zero;
        }
        Assert.True(movedOut);
        // One hero hit takes 18: 218 → 200.
        Assert.Equal("200 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
        // Two seconds later the hero is back at the origin and the hit's coin has been paid.
        Player.Run(2);
        Assert.Equal(Vector3.zero, hero.position);
        Assert.Equal(1m, CoinGetMaster.coin);
    }

    [Fact]
    public void SkillLevelsCostFortyTimesMoreUnlockIconsAndPassivesTakeEffect()
    {
        // Stage 50 allows the skills. The hero attack is raised and exactly 1,815,000 coins are
        // seeded for the two purchases below.
        Game.NewMain(() => { MainStatusMaster.stage = 50; MainStatusMaster.MaouMusume_Attack = 1000; CoinGetMaster.coin = 1815000; });
        MainStatusMaster status = Game.Get<MainStatusMaster>();
        // Of the 1,815,000 coins, 15,000 pay skill 0 and 1,800,000 pay skill 6. Each next price is
        // forty times the last: 600,000 for skill 0 and 72,000,000 for skill 6.
        status.SkillLevelUp_Button(0);
        Assert.True(status.SkillIconButton[0].interactable);
        Assert.Equal("600.000K", Game.Text("MainStatusMaster.Skill_0_LevelUpMaster_Text[2]"));
        status.SkillLevelUp_Button(6);
        Assert.Equal(0m, CoinGetMaster.coin);
        Assert.Equal(72000000m, MainStatusMaster.Skill_LevelUp_Coin_6);
        // With no coins left, the second press does not buy a level.
        status.SkillLevelUp_Button(6);
        Assert.Equal(1, MainStatusMaster.Skill_Level_6);

        // Skill 6 at level 1 gives (1 + 10) / 100 + 0.9 = 1.01 times the coins.
        Game.Get<MainAttackMaster>().TapAttack_Button();
        Player.Run(2.1);
        // One tap's single coin becomes 1.01 times, and 100 coins were credited in this run.
        Assert.Equal(101m, CoinGetMaster.coin);
    }

    [Fact]
    public void ASkillCastsCountsDownCoolsDownAndItsCooldownGoesOnAfterAReload()
    {
        Game.NewMain(() => { MainStatusMaster.Skill_Level_0 = 1; });
        Game.Get<MainAttackMaster>().SkillAttack_Button(0);
        // Casting shows a three-second countdown; after it the ten-minute cooldown starts.
        Assert.Equal("00:03", Game.Text("SkillCoolDownSystem.SkillCoolDown_Text[0]"));
        Player.Run(3);
        Assert.Equal("10:00", Game.Text("SkillCoolDownSystem.SkillCoolDown_Text[0]"));
        // The cast defeated the first enemy.
        Assert.Equal("1/10", Game.Text("EnemySettingMaster.EnemyCount_Text"));
        Player.Run(5);
        // Five seconds on, the cooldown reads 09:55.
        Assert.Equal("09:55", Game.Text("SkillCoolDownSystem.SkillCoolDown_Text[0]"));

        // After the reload the cooldown is still shown. The stored remaining value is asserted
        // only to lie in 5..9, not read as an exact time.
        Game.Restart();
        Player.Run(1);
        Assert.True(Game.Find("SkillCoolDownSystem.SkillCoolDown_Obj[0]").activeSelf);
        Assert.InRange(SkillCoolDownSystem.skill_cool_down_time_set[0], 5, 9);
    }

    [Fact]
    public void TheEarthSkillHitsEveryTenthOfASecondForThirtySeconds()
    {
        // Stage 100 allows the earth skill without buying it.
        Game.NewMain(() => { MainStatusMaster.stage = 100; });
        decimal hp = Game.Get<EnemySettingMaster>().enemy_hp_gage;
        Game.Get<MainAttackMaster>().SkillAttack_Button(1);
        Assert.True(Game.Find("MainAttackMaster.SkillEffect_1").activeSelf);
        // The effect is still on at 29.9 seconds and off by 30.1.
        Player.Run(29.9);
        Assert.True(Game.Find("MainAttackMaster.SkillEffect_1").activeSelf);
        Player.Run(0.2);
        Assert.False(Game.Find("MainAttackMaster.SkillEffect_1").activeSelf);
        // Thirty seconds of hits every tenth of a second make 300 hits; the total of 3000 gives 10
        // per hit.
        Assert.Equal(3000m, hp - Game.Get<EnemySettingMaster>().enemy_hp_gage);
    }

    [Fact]
    public void ItemsAreBoughtWithCoinsShowSoldOutAndChangeAttackSpeedAndCharge()
    {
        // 800,000,100,000 coins are exactly the price of items 6 and 4 together.
        Game.NewMain(() => { CoinGetMaster.coin = 800000100000m; });
        MainStatusMaster status = Game.Get<MainStatusMaster>();
        // Item 5 is not bought here; its flag stays 0 and no coins are spent.
        status.ItemGet_Button(5);
        Assert.Equal(0, MainStatusMaster._0_ItemFlag_5);
        status.ItemGet_Button(6);
        status.ItemGet_Button(4);
        // Both purchases leave no coins; item 6 shows sold out and its button is disabled.
        Assert.Equal(0m, CoinGetMaster.coin);
        Assert.True(Game.Find("MenuButtonSystemMaster.SoldOut[6]").activeSelf);
        Assert.False(Game.Find("MenuButtonSystemMaster.ItemMenuButton[6]").GetComponent<Button>().interactable);
        Assert.Equal(1.05m, MainStatusMaster.ItemSetStatus(1));
        // The item of hero 1 at index 4 halves its attack interval to 0.5.
        MainStatusMaster._1_ItemFlag_4 = 1;
        Assert.Equal(0.5f, MainStatusMaster.ItemSetAttackSpeed(1));

        // With the gauge cleared and not full, one tap charges it by one.
        FullAttackModeSystem.full_attack_gage_max_flag = 0;
        FullAttackModeSystem.full_attack_gage_bar = 0;
        Game.Get<MainAttackMaster>().TapAttack_Button();
        Assert.Equal(1, FullAttackModeSystem.full_attack_gage_bar);
    }
}

/*
 * Checks the bonus systems of the Main scene: the full attack mode and its gauge, the fairy and
 * its chest, and the diamond boosts. It drives time with Player.Run and toggles Player.Online to
 * cover the offline paths. The boost test quits and restarts the game to show that a running boost
 * survives a reload.
 */
using UnityPlayer;
using Xunit;

public class BonusTests
{
    [Fact]
    public void FullAttackModeCountsCombosForSixtySecondsAndEndsInTheLastAttack()
    {
        // Fresh and an explicit load, so the check below sees the gauge reported full within the
        // first second of a new game.
        Game.Fresh();
        Player.LoadScene("Main");
        Player.Run(1);
        Assert.Equal(1, FullAttackModeSystem.full_attack_gage_max_flag);
        Assert.True(Game.Find("FullAttackModeSystem.FullAttackGage_Master[1]").activeSelf);
        // Once started, 100 taps with a frame each show a combo of 100.
        Game.Get<FullAttackModeSystem>().FullAttackMax_Button();
        for (int i = 0; i < 100; i++)
        {
            Game.Get<MainAttackMaster>().TapAttack_Button();
            Player.Frame();
        }
        Assert.Equal("100", Game.Text("FullAttackModeSystem.Combo_Obj"));
        // The mode lasts sixty seconds: 58 seconds in the last attack has not started, but three
        // seconds later it has.
        Player.Run(58);
        Assert.False(Game.Find("MainAttackMaster.LastAttack_Obj").activeSelf);
        Player.Run(3);
        Assert.True(Game.Find("MainAttackMaster.LastAttack_Obj").activeSelf);
        // Seven more seconds end the mode; the gauge shows empty and the 100 combo is kept as a
        // record.
        Player.Run(7);
        Assert.Equal(0, FullAttackModeSystem.full_attack_gage_max_flag);
        Assert.True(Game.Find("FullAttackModeSystem.FullAttackGage_Master[0]").activeSelf);
        Assert.Equal(100m, MainStatusMaster.date_value_8);

        // Charging starts again: one more a second.
        int gauge = FullAttackModeSystem.full_attack_gage_bar;
        Player.Run(3);
        Assert.Equal(gauge + 3, FullAttackModeSystem.full_attack_gage_bar);
    }

    [Fact]
    public void TheFairyComesLeavesAfterThirtySecondsAndItsChestGivesCoins()
    {
        Game.NewMain();
        // A large idle value brings the fairy within 2.1 seconds; 30 seconds later it has left.
        FairyMasterSystem.fairy_idle = 1000;
        Player.Run(2.1);
        Assert.True(Game.Find("FairyMasterSystem.Fairy_Obj").activeSelf);
        Player.Run(30);
        Assert.False(Game.Find("FairyMasterSystem.Fairy_Obj").activeSelf);

        FairyMasterSystem.fairy_idle = 1000;
        Player.Run(2.1);
        Assert.True(Game.Find("FairyMasterSystem.Fairy_Obj").activeSelf);
        // Tapping the fairy while offline still opens the chest. Twelve seconds later it has paid
        // 100 coins, counted one fairy and closed.
        Player.Online = false;
        Game.Get<FairyMasterSystem>().FairyTap_Button();
        Assert.True(Game.Find("FairyMasterSystem.Treasure_Chest_Obj").activeSelf);
        Player.Run(12);
        Assert.Equal(100m, CoinGetMaster.coin);
        Assert.Equal(1m, MainStatusMaster.date_value_4);
        Assert.False(Game.Find("FairyMasterSystem.Treasure_Chest_Obj").activeSelf);
    }

    [Fact]
    public void BoostsSpendDiamondsAndARunningOneResumesAfterAReload()
    {
        Game.NewMain(() => { DiamondGetMaster.diamond = 500; });
        MainStatusMaster status = Game.Get<MainStatusMaster>();
        // Offline, the boost opens the error window and takes no diamonds.
        Player.Online = false;
        status.DiamondBonus_Button(4);
        Assert.True(Game.Find("MenuButtonSystemMaster.ErrorWindow").activeSelf);
        Assert.Equal(500, DiamondGetMaster.diamond);

        Player.Online = true;
        // Online, boost 4 costs 80 diamonds (500 → 420), sets its flag and shows the first icon.
        status.DiamondBonus_Button(4);
        Assert.Equal(420, DiamondGetMaster.diamond);
        Assert.True(MainStatusMaster.privilege_flag_04);
        Assert.True(Game.Find("MainStatusMaster.PrivilegeIcon[0]").activeSelf);
        Player.Run(60.5);

        // Restart quits, which saves, and reloads from the Start scene in the same save folder.
        // The diamonds and the running boost come back.
        Game.Restart();
        Assert.Equal(420, DiamondGetMaster.diamond);
        Assert.True(MainStatusMaster.privilege_flag_04);
        // The boost's time keeps counting across the reload: it is still on 55 seconds later and
        // gone 6 seconds after that.
        Player.Run(55);
        Assert.True(Game.Find("MainStatusMaster.PrivilegeIcon[0]").activeSelf);
        Player.Run(6);
        Assert.False(MainStatusMaster.privilege_flag_04);
        Assert.False(Game.Find("MainStatusMaster.PrivilegeIcon[0]").activeSelf);

        // Restart builds a new scene, so the component is looked up again.
        status = Game.Get<MainStatusMaster>();
        // Boost 1 costs 100 diamonds (420 → 320) and leaves the enemy's label at 0 HP.
        status.DiamondBonus_Button(1);
        Assert.Equal(320, DiamondGetMaster.diamond);
        Assert.Equal("0 HP", Game.Text("EnemySettingMaster.HP_Gage_Text"));
    }
}

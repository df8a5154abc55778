using System.Text.RegularExpressions;
using UnityPlayer;
using Xunit;

public class BattleTests
{
    [Fact]
    public void AHeroHitWithAnItemOwnedLeavesTheHpTextWithoutAFraction()
    {
        Game.Fresh();
        MainStatusMaster.OnnaKisi_Level = 1;
        MainStatusMaster._1_ItemFlag_0 = 1;
        Player.LoadScene("Main");
        Player.Run(7);
        Assert.NotEqual(decimal.Floor(Game.Get<EnemySettingMaster>().enemy_hp_gage), Game.Get<EnemySettingMaster>().enemy_hp_gage);
        Assert.Matches(new Regex(@"^\d+ HP$"), Game.Text("EnemySettingMaster.HP_Gage_Text"));
    }
}

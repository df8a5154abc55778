/*
 * Tests the cooldown time format and whether SaveSystemMaster writes static game state that Load
 * can read back after a fresh reset. A second round trip runs under a culture that uses a comma as
 * the decimal separator, to check how fractions are stored.
 */
using System.Globalization;
using UnityPlayer;
using Xunit;

public class SaveTests
{
    [Fact]
    public void SkillCoolTimeSplitShowsMinutesAndSeconds()
    {
        Assert.Equal("00:59", TextAllPreview.SkillCoolTimeSplit(59));
        Assert.Equal("02:05", TextAllPreview.SkillCoolTimeSplit(125));
        // 3600 seconds shows as 60:00, since minutes are not carried into hours.
        Assert.Equal("60:00", TextAllPreview.SkillCoolTimeSplit(3600));
    }

    [Fact]
    public void LoadRestoresWhatSaveWrote()
    {
        Game.Fresh();
        // Game.Fresh may set a different data path, so the path Save wrote to is kept here and
        // restored before Load.
        string dataPath = Player.DataPath;
        CoinGetMaster.coin = 98765;
        DiamondGetMaster.diamond = 42;
        MainStatusMaster.stage = 12;
        MainStatusMaster.audio_volume_BGM = 0.3f;
        MainStatusMaster.Senshi_Level = 5;
        MainStatusMaster._17_ItemFlag_5 = 1;
        MenuButtonSystemMaster.trophy_diamond_get_flag[39] = 1;
        SaveSystemMaster.Save();

        Game.Fresh();
        Player.DataPath = dataPath;
        SaveSystemMaster.Load();
        Assert.Equal(98765m, CoinGetMaster.coin);
        Assert.Equal(42, DiamondGetMaster.diamond);
        Assert.Equal(12m, MainStatusMaster.stage);
        Assert.Equal(0.3f, MainStatusMaster.audio_volume_BGM);
        Assert.Equal(5, MainStatusMaster.Senshi_Level);
        Assert.Equal(1, MainStatusMaster._17_ItemFlag_5);
        Assert.Equal(1, MenuButtonSystemMaster.trophy_diamond_get_flag[39]);
    }

    [Fact]
    public void ACommaDecimalCultureSavesAndLoadsFractionsWhole()
    {
        CultureInfo first = CultureInfo.CurrentCulture;
        // InvariantCulture is read-only, so a clone is needed before its decimal separator can be
        // changed to a comma.
        CultureInfo culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        culture.NumberFormat.NumberDecimalSeparator = ",";
        CultureInfo.CurrentCulture = culture;
        try
        {
            Game.Fresh();
            string dataPath = Player.DataPath;
            MainStatusMaster.audio_volume_SE = 0.7f;
            MainStatusMaster.OnnaKisi_Attack = 12.5m;
            MainStatusMaster.OnnaKisi_Level = 3;
            SaveSystemMaster.Save();

            Game.Fresh();
            Player.DataPath = dataPath;
            SaveSystemMaster.Load();
            Assert.Equal(0.7f, MainStatusMaster.audio_volume_SE);
            // 12.5 must come back whole; with a comma separator, a fraction that is lost or
            // misread would fail here.
            Assert.Equal(12.5m, MainStatusMaster.OnnaKisi_Attack);
            Assert.Equal(3, MainStatusMaster.OnnaKisi_Level);
        }
        finally
        {
            // Restores the original culture even if an assertion fails, so later tests keep their
            // number formats.
            CultureInfo.CurrentCulture = first;
        }
    }
}

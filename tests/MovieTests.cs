/*
 * Tests the movie menu's level-bonus offer: it presets some hero levels, then declines offers
 * until one shows a level-raise-by-5 text naming some hero other than the first. It then accepts
 * that offer and compares a snapshot of all 18 hero levels taken before and after. Heroes and
 * Levels() are read by the same index, so their orders must match.
 */
using System;
using System.Linq;
using UnityPlayer;
using Xunit;

public class MovieTests
{
    static readonly string[] Heroes = { "魔王娘", "女騎士", "冒険者", "戦士", "格闘家", "獣人族", "魔術師", "剣士", "ガンマン", "サムライ", "アサシン", "錬金術師", "女神", "ビーストテイマー", "海賊", "ネクロマンサー", "プリ―スト", "グラディエーター" };

    /// <summary>
    /// Copies the static hero levels into an array, so a later change to the statics does not alter
    /// an earlier snapshot.
    /// </summary>
    static int[] Levels()
    {
        return new[] { MainStatusMaster.MaouMusume_Level, MainStatusMaster.OnnaKisi_Level, MainStatusMaster.Boukensya_Level, MainStatusMaster.Senshi_Level, MainStatusMaster.Kakutouka_Level, MainStatusMaster.Juujinzoku_Level, MainStatusMaster.Majutushi_Level, MainStatusMaster.Kenshi_Level, MainStatusMaster.Ganman_Level, MainStatusMaster.Samurai_Level, MainStatusMaster.Asashin_Level, MainStatusMaster.Renkinjutushi_Level, MainStatusMaster.Megami_Level, MainStatusMaster.Bisutoteima_Level, MainStatusMaster.Kaizoku_Level, MainStatusMaster.Nekuromansa_Level, MainStatusMaster.Purisuto_Level, MainStatusMaster.Guradelieta_Level };
    }

    [Fact]
    public void TheLevelBonusRaisesTheHeroWhoseNameItShows()
    {
        Game.NewMain(() => { MainStatusMaster.Boukensya_Level = MainStatusMaster.Senshi_Level = MainStatusMaster.Kakutouka_Level = 3; MainStatusMaster.Juujinzoku_Level = MainStatusMaster.Majutushi_Level = 3; });
        MenuButtonSystemMaster menu = Game.Get<MenuButtonSystemMaster>();
        string offer = null;
        // Declines and reopens the offer up to 500 times; if no offer matches, offer stays null
        // and the assertion below fails.
        for (int i = 0; i < 500 && offer == null; i++)
        {
            menu.Menu_Movie_Open_Button();
            string text = Game.Text("MenuButtonSystemMaster.Menu_Movie_Text[0]");
            if (text.Contains("のレベルが5上昇") && !text.Contains(Heroes[0]))
                offer = text;
            else
                menu.Movie_No_Button();
        }
        Assert.NotNull(offer);
        // Finds the hero from the 『name の pattern in the text; a miss gives -1, and indexing with
        // -1 below would throw.
        int named = Array.FindIndex(Heroes, h => offer.Contains("『" + h + "の"));
        int[] before = Levels();

        menu.Movie_Yes_Button();

        int[] after = Levels();
        Assert.Equal(before[named] + 5, after[named]);
        // Exactly 17 of the 18 levels are unchanged, so the bonus raised only the named hero.
        Assert.Equal(17, Enumerable.Range(0, 18).Count(i => before[i] == after[i]));
        Assert.Contains(Heroes[named], Game.Text("MenuButtonSystemMaster.Menu_Movie_Text[1]"));
    }
}

/*
 * Keeps the game's progress in one PlayerPrefs string under the key "saveDate" and copies it back
 * into static fields spread across other classes. Save builds the string by passing values to the
 * SavePreparation helpers, each of which appends the value's text and a comma; it then drops the
 * final comma and writes the string. Load splits the stored string on commas and hands the pieces
 * out in order through the LoadPreparation helpers. These helpers share the static loadList array
 * and the loadCount cursor. No field name is stored, so a value's meaning comes only from its
 * position, and Save and Load must list the same fields in the same order with the same types.
 * Awake loads when a non-empty save exists, and the pause and quit callbacks save.
 */
using UnityEngine;

//セーブマスター
//セーブ、ロード管理
public class SaveSystemMaster : MonoBehaviour
{
    public SkillCoolDownSystem _SkillCoolDownSystem;

    //ロード 分割データ
    private static string[] loadList;
    /// <summary>
    /// Read cursor into loadList, the comma-split pieces of the stored string. Each LoadPreparation
    /// helper reads loadList[loadCount] and then adds one, so after a complete Load it equals the
    /// number of fields read, 282. Load resets it to 0 before reading, so a second Load starts
    /// again at the first field.
    /// </summary>
    private static int loadCount;

    //冒頭セーブ確認
    public static bool save_date_yes_no;

    //デバイスに保存する情報
    private static string saveDate = null;

    /// <summary>
    /// Unity calls Awake on all active objects in a scene before any Start, so other scripts
    /// reading these statics in Start already see loaded values. GetString returns an empty string
    /// for a missing key, so a first launch skips Load and save_date_yes_no keeps its default
    /// false.
    /// </summary>
    private void Awake()
    {
        //データがあるとき
        if (PlayerPrefs.GetString("saveDate") != string.Empty)
        {
            // Load writes straight into the static fields. If any entry fails to parse, the
            // exception leaves Awake at that point, so that field and every later one keep their
            // previous values and the flag below is not set.
            Load();

            // Set only after Load returns normally, so it stays false when there is no save or
            // when Load throws. Nothing in this class sets it back to false.
            save_date_yes_no = true;
        }
    }

    /// <summary>
    /// Unity passes true when the app loses focus to the background and false when it comes back.
    /// Only the true case saves, so the stored string reflects the state at the moment of pausing.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Save();
        }
    }

    /// <summary>
    /// Saves on a normal quit as well. When both this and the pause handler run, the second Save
    /// simply replaces the first under the same key.
    /// </summary>
    private void OnApplicationQuit()
    {
        Save();
    }

    //セーブ
    public static void Save()
    {
        //リセット
        saveDate = null;

        /////////////////////////////////////////

        SavePreparation_Int(MainStatusMaster.date_value_0);
        // Field positions follow call order, counting from index 0: date_value_0 is 0, this is 1,
        // and date_value_8 is 8. Moving, removing or inserting any call here shifts every later
        // index for Load.
        SavePreparation_Decimal(MainStatusMaster.date_value_1);
        SavePreparation_Decimal(MainStatusMaster.date_value_2);
        SavePreparation_Decimal(MainStatusMaster.date_value_3);
        SavePreparation_Decimal(MainStatusMaster.date_value_4);
        SavePreparation_Decimal(MainStatusMaster.date_value_5);
        SavePreparation_Decimal(MainStatusMaster.date_value_6);
        SavePreparation_Decimal(MainStatusMaster.date_value_7);
        SavePreparation_Decimal(MainStatusMaster.date_value_8);
        // The three date_value_9 parts are separate int fields at indexes 9, 10 and 11.
        SavePreparation_Int(MainStatusMaster.date_value_9_jikan);
        SavePreparation_Int(MainStatusMaster.date_value_9_hun);
        SavePreparation_Int(MainStatusMaster.date_value_9_byou);

        // Indexes 12, 13 and 14. coin and stage go through the invariant-culture decimal helper,
        // while diamond is an int and uses the plain int helper.
        SavePreparation_Decimal(CoinGetMaster.coin);
        SavePreparation_Int(DiamondGetMaster.diamond);
        SavePreparation_Decimal(MainStatusMaster.stage);

        // Volumes are written and read back in the invariant culture, so the float text has a
        // dot and never the comma that separates the fields.
        SavePreparation_Float(MainStatusMaster.audio_volume_BGM);
        SavePreparation_Float(MainStatusMaster.audio_volume_SE);

        // Settings and selection numbers are plain ints at indexes 17 to 20. The two audio floats
        // above sit at 15 and 16.
        SavePreparation_Int(MainStatusMaster.setting_damageText_on_off);
        SavePreparation_Int(MainStatusMaster.setting_tapEffect_on_off);

        SavePreparation_Int(MainStatusMaster.background_number);
        SavePreparation_Int(MainStatusMaster.audioselect_number);

        // Each of the 18 character blocks that follow has the same shape: the _Level field as an
        // int, then the _Attack and _LevelUp_Coin fields as decimals. The block for character n
        // (counting from 0) therefore starts at index 21 + 3n; this first block uses 21, 22 and
        // 23.
        SavePreparation_Int(MainStatusMaster.MaouMusume_Level);
        SavePreparation_Decimal(MainStatusMaster.MaouMusume_Attack);
        SavePreparation_Decimal(MainStatusMaster.MaouMusume_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.OnnaKisi_Level);
        SavePreparation_Decimal(MainStatusMaster.OnnaKisi_Attack);
        SavePreparation_Decimal(MainStatusMaster.OnnaKisi_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Boukensya_Level);
        SavePreparation_Decimal(MainStatusMaster.Boukensya_Attack);
        SavePreparation_Decimal(MainStatusMaster.Boukensya_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Senshi_Level);
        SavePreparation_Decimal(MainStatusMaster.Senshi_Attack);
        SavePreparation_Decimal(MainStatusMaster.Senshi_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Kakutouka_Level);
        SavePreparation_Decimal(MainStatusMaster.Kakutouka_Attack);
        SavePreparation_Decimal(MainStatusMaster.Kakutouka_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Juujinzoku_Level);
        SavePreparation_Decimal(MainStatusMaster.Juujinzoku_Attack);
        SavePreparation_Decimal(MainStatusMaster.Juujinzoku_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Majutushi_Level);
        SavePreparation_Decimal(MainStatusMaster.Majutushi_Attack);
        SavePreparation_Decimal(MainStatusMaster.Majutushi_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Kenshi_Level);
        SavePreparation_Decimal(MainStatusMaster.Kenshi_Attack);
        SavePreparation_Decimal(MainStatusMaster.Kenshi_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Ganman_Level);
        SavePreparation_Decimal(MainStatusMaster.Ganman_Attack);
        SavePreparation_Decimal(MainStatusMaster.Ganman_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Samurai_Level);
        SavePreparation_Decimal(MainStatusMaster.Samurai_Attack);
        SavePreparation_Decimal(MainStatusMaster.Samurai_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Asashin_Level);
        SavePreparation_Decimal(MainStatusMaster.Asashin_Attack);
        SavePreparation_Decimal(MainStatusMaster.Asashin_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Renkinjutushi_Level);
        SavePreparation_Decimal(MainStatusMaster.Renkinjutushi_Attack);
        SavePreparation_Decimal(MainStatusMaster.Renkinjutushi_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Megami_Level);
        SavePreparation_Decimal(MainStatusMaster.Megami_Attack);
        SavePreparation_Decimal(MainStatusMaster.Megami_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Bisutoteima_Level);
        SavePreparation_Decimal(MainStatusMaster.Bisutoteima_Attack);
        SavePreparation_Decimal(MainStatusMaster.Bisutoteima_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Kaizoku_Level);
        SavePreparation_Decimal(MainStatusMaster.Kaizoku_Attack);
        SavePreparation_Decimal(MainStatusMaster.Kaizoku_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Nekuromansa_Level);
        SavePreparation_Decimal(MainStatusMaster.Nekuromansa_Attack);
        SavePreparation_Decimal(MainStatusMaster.Nekuromansa_LevelUp_Coin);

        SavePreparation_Int(MainStatusMaster.Purisuto_Level);
        SavePreparation_Decimal(MainStatusMaster.Purisuto_Attack);
        SavePreparation_Decimal(MainStatusMaster.Purisuto_LevelUp_Coin);

        // Guradelieta is the 18th and last character block, at 21 + 3×17 = 72 to 74. Inserting a
        // character before it would move every later index in both Save and Load.
        SavePreparation_Int(MainStatusMaster.Guradelieta_Level);
        SavePreparation_Decimal(MainStatusMaster.Guradelieta_Attack);
        SavePreparation_Decimal(MainStatusMaster.Guradelieta_LevelUp_Coin);

        // The 11 skill blocks repeat the int, decimal, decimal shape at indexes 75 to 107, with
        // block k starting at 75 + 3k. For example, Skill_Level_10 lands at 75 + 30 = 105.
        SavePreparation_Int(MainStatusMaster.Skill_Level_0);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_0);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_0);

        SavePreparation_Int(MainStatusMaster.Skill_Level_1);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_1);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_1);

        SavePreparation_Int(MainStatusMaster.Skill_Level_2);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_2);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_2);

        SavePreparation_Int(MainStatusMaster.Skill_Level_3);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_3);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_3);

        SavePreparation_Int(MainStatusMaster.Skill_Level_4);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_4);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_4);

        SavePreparation_Int(MainStatusMaster.Skill_Level_5);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_5);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_5);

        SavePreparation_Int(MainStatusMaster.Skill_Level_6);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_6);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_6);

        SavePreparation_Int(MainStatusMaster.Skill_Level_7);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_7);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_7);

        SavePreparation_Int(MainStatusMaster.Skill_Level_8);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_8);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_8);

        SavePreparation_Int(MainStatusMaster.Skill_Level_9);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_9);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_9);

        SavePreparation_Int(MainStatusMaster.Skill_Level_10);
        SavePreparation_Decimal(MainStatusMaster.SkillMultiple_10);
        SavePreparation_Decimal(MainStatusMaster.Skill_LevelUp_Coin_10);

        // Item flags come in 18 groups of six ints. Group g occupies indexes 108 + 6g to 113 + 6g,
        // so group 0 is 108 to 113 and group 17 ends at 108 + 102 + 5 = 215.
        SavePreparation_Int(MainStatusMaster._0_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._0_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._0_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._0_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._0_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._0_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._1_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._1_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._1_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._1_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._1_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._1_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._2_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._2_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._2_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._2_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._2_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._2_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._3_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._3_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._3_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._3_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._3_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._3_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._4_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._4_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._4_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._4_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._4_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._4_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._5_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._5_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._5_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._5_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._5_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._5_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._6_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._6_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._6_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._6_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._6_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._6_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._7_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._7_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._7_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._7_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._7_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._7_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._8_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._8_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._8_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._8_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._8_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._8_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._9_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._9_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._9_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._9_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._9_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._9_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._10_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._10_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._10_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._10_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._10_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._10_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._11_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._11_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._11_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._11_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._11_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._11_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._12_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._12_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._12_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._12_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._12_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._12_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._13_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._13_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._13_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._13_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._13_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._13_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._14_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._14_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._14_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._14_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._14_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._14_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._15_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._15_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._15_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._15_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._15_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._15_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._16_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._16_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._16_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._16_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._16_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._16_ItemFlag_5);

        SavePreparation_Int(MainStatusMaster._17_ItemFlag_0);
        SavePreparation_Int(MainStatusMaster._17_ItemFlag_1);
        SavePreparation_Int(MainStatusMaster._17_ItemFlag_2);
        SavePreparation_Int(MainStatusMaster._17_ItemFlag_3);
        SavePreparation_Int(MainStatusMaster._17_ItemFlag_4);
        SavePreparation_Int(MainStatusMaster._17_ItemFlag_5);

        // enemy_count and the two full_attack_gage fields take indexes 216, 217 and 218.
        SavePreparation_Int(EnemySettingMaster.enemy_count);
        SavePreparation_Int(FullAttackModeSystem.full_attack_gage_max_flag);
        SavePreparation_Int(FullAttackModeSystem.full_attack_gage_bar);

        // The six cooldown setting values go to indexes 219 to 224. skill_cool_down_time_set needs
        // at least six entries, or the loop throws IndexOutOfRangeException.
        for (int i = 0; i < 6; i++)
        {
            SavePreparation_Int(SkillCoolDownSystem.skill_cool_down_time_set[i]);
        }

        // The six check flags take indexes 225 to 230, with the same six-entry requirement on
        // skill_check_flag.
        for (int i = 0; i < 6; i++)
        {
            SavePreparation_Int(SkillCoolDownSystem.skill_check_flag[i]);
        }

        // The 40 trophy flags fill indexes 231 to 270. trophy_diamond_get_flag must hold at least
        // 40 entries.
        for (int i = 0; i < 40; i++)
        {
            SavePreparation_Int(MenuButtonSystemMaster.trophy_diamond_get_flag[i]);
        }

        //スキル回転保存時間
        System.DateTime[] dayTime_Skill = new System.DateTime[6];
        // A single Now is taken once so that all six skill timestamps share the same reference
        // moment.
        // Each stored time is this moment moved back by the part of the cooldown already used up.
        System.DateTime dayTime_Skill_v = System.DateTime.Now;

        // Six timestamps follow at indexes 271 to 276. Each is built from skill_cool_down_time_set
        // and skill_cool_down_time, but Load reads it back into skill_cool_down_dateTime, not into
        // either source field.
        for (int i = 0; i < 6; i++)
        {
            dayTime_Skill[i] = dayTime_Skill_v;
            // Example: with a set value of 60 and a skill_cool_down_time of 20, the offset is -60
            // + 20 = -40, so the stored time is 40 seconds before the shared moment. When
            // skill_cool_down_time equals the set value, the offset is 0 and the stored time is
            // that moment itself.
            dayTime_Skill[i] = dayTime_Skill[i].AddSeconds(-SkillCoolDownSystem.skill_cool_down_time_set[i] + SkillCoolDownSystem.skill_cool_down_time[i]);

            // Written inside the same loop, so slot i's timestamp lands at index 271 + i. This
            // matches the order Load uses to fill skill_cool_down_dateTime.
            SavePreparation_DateTime(dayTime_Skill[i]);
        }

        // Uses its own Now call and stores a time 1800 seconds (30 minutes) ahead, at index 277.
        // The value depends only on when Save runs, not on anything fullAttack_dateTime held; Load
        // later puts it into FullAttackModeSystem.fullAttack_dateTime.
        System.DateTime dayTime_FullAttack = System.DateTime.Now.AddSeconds(1800);
        SavePreparation_DateTime(dayTime_FullAttack);

        // movie_icon_idle_time sits at index 278.
        SavePreparation_Int(MenuButtonSystemMaster.movie_icon_idle_time);

        // The moment of saving goes to index 279. Load reads it into
        // MainStatusMaster.playTime_coin_get, so after a load that field holds the time of the
        // last save.
        System.DateTime dayTime_Save = System.DateTime.Now;
        SavePreparation_DateTime(dayTime_Save);

        // The two privilege flags are the last fields, at indexes 280 and 281. A new field has to
        // be added at the same position in both Save and Load. If a stored string holds fewer
        // entries than Load reads, loadList[loadCount] throws when the cursor passes its end.
        SavePreparation_Int(MainStatusMaster.privilege_flag_05_0);

        SavePreparation_Int(MainStatusMaster.privilege_flag_05_1);

        /////////////////////////////////////////

        saveDate = saveDate.TrimEnd(',');

        // The trailing comma was trimmed just above, so Split in Load yields exactly one entry per
        // field, with no empty last entry. This call replaces any earlier save under the key with
        // the whole new string.
        PlayerPrefs.SetString("saveDate", saveDate);
    }

    //ロード
    public static void Load()
    {
        //ロードデータ
        string loadDate;
        // Reads the key Save writes. Without a save the string is empty, Split returns a single
        // empty entry, and the first int.Parse throws FormatException. Awake calls Load only after
        // checking that the string is non-empty.
        loadDate = PlayerPrefs.GetString("saveDate");

        //List分割
        loadList = loadDate.Split(',');

        //Load Count
        loadCount = 0;

        /////////////////////////////////////////

        LoadPreparation_Int(ref MainStatusMaster.date_value_0);
        // Load must call the helpers in Save's exact order and with matching types. Skipping a
        // call, or reading a decimal with the int helper, moves every later field onto the wrong
        // entry, or throws when the text does not parse.
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_1);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_2);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_3);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_4);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_5);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_6);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_7);
        LoadPreparation_Decimal(ref MainStatusMaster.date_value_8);
        LoadPreparation_Int(ref MainStatusMaster.date_value_9_jikan);
        LoadPreparation_Int(ref MainStatusMaster.date_value_9_hun);
        LoadPreparation_Int(ref MainStatusMaster.date_value_9_byou);

        // coin and stage parse as invariant-culture decimals and diamond as an int, from indexes
        // 12 to 14.
        LoadPreparation_Decimal(ref CoinGetMaster.coin);
        LoadPreparation_Int(ref DiamondGetMaster.diamond);
        LoadPreparation_Decimal(ref MainStatusMaster.stage);

        // float.Parse uses the invariant culture, matching the float.ToString used when saving.
        LoadPreparation_Float(ref MainStatusMaster.audio_volume_BGM);
        LoadPreparation_Float(ref MainStatusMaster.audio_volume_SE);

        LoadPreparation_Int(ref MainStatusMaster.setting_damageText_on_off);
        LoadPreparation_Int(ref MainStatusMaster.setting_tapEffect_on_off);

        LoadPreparation_Int(ref MainStatusMaster.background_number);
        LoadPreparation_Int(ref MainStatusMaster.audioselect_number);

        // Same 21 + 3n layout as in Save. Each ref passes the static field itself, so the helper's
        // assignment lands directly in MainStatusMaster.
        LoadPreparation_Int(ref MainStatusMaster.MaouMusume_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.MaouMusume_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.MaouMusume_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.OnnaKisi_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.OnnaKisi_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.OnnaKisi_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Boukensya_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Boukensya_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Boukensya_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Senshi_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Senshi_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Senshi_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Kakutouka_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Kakutouka_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Kakutouka_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Juujinzoku_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Juujinzoku_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Juujinzoku_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Majutushi_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Majutushi_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Majutushi_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Kenshi_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Kenshi_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Kenshi_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Ganman_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Ganman_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Ganman_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Samurai_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Samurai_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Samurai_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Asashin_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Asashin_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Asashin_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Renkinjutushi_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Renkinjutushi_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Renkinjutushi_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Megami_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Megami_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Megami_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Bisutoteima_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Bisutoteima_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Bisutoteima_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Kaizoku_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Kaizoku_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Kaizoku_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Nekuromansa_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Nekuromansa_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Nekuromansa_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Purisuto_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Purisuto_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Purisuto_LevelUp_Coin);

        LoadPreparation_Int(ref MainStatusMaster.Guradelieta_Level);
        LoadPreparation_Decimal(ref MainStatusMaster.Guradelieta_Attack);
        LoadPreparation_Decimal(ref MainStatusMaster.Guradelieta_LevelUp_Coin);

        // The skill blocks are read from indexes 75 to 107, with block k starting at 75 + 3k,
        // matching Save.
        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_0);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_0);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_0);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_1);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_1);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_1);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_2);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_2);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_2);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_3);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_3);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_3);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_4);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_4);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_4);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_5);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_5);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_5);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_6);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_6);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_6);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_7);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_7);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_7);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_8);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_8);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_8);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_9);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_9);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_9);

        LoadPreparation_Int(ref MainStatusMaster.Skill_Level_10);
        LoadPreparation_Decimal(ref MainStatusMaster.SkillMultiple_10);
        LoadPreparation_Decimal(ref MainStatusMaster.Skill_LevelUp_Coin_10);

        // Item flag group g is read from indexes 108 + 6g to 113 + 6g, the same positions Save
        // wrote.
        LoadPreparation_Int(ref MainStatusMaster._0_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._0_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._0_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._0_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._0_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._0_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._1_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._1_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._1_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._1_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._1_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._1_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._2_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._2_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._2_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._2_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._2_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._2_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._3_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._3_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._3_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._3_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._3_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._3_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._4_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._4_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._4_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._4_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._4_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._4_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._5_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._5_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._5_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._5_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._5_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._5_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._6_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._6_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._6_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._6_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._6_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._6_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._7_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._7_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._7_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._7_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._7_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._7_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._8_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._8_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._8_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._8_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._8_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._8_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._9_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._9_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._9_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._9_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._9_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._9_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._10_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._10_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._10_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._10_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._10_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._10_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._11_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._11_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._11_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._11_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._11_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._11_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._12_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._12_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._12_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._12_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._12_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._12_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._13_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._13_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._13_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._13_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._13_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._13_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._14_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._14_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._14_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._14_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._14_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._14_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._15_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._15_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._15_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._15_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._15_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._15_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._16_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._16_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._16_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._16_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._16_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._16_ItemFlag_5);

        LoadPreparation_Int(ref MainStatusMaster._17_ItemFlag_0);
        LoadPreparation_Int(ref MainStatusMaster._17_ItemFlag_1);
        LoadPreparation_Int(ref MainStatusMaster._17_ItemFlag_2);
        LoadPreparation_Int(ref MainStatusMaster._17_ItemFlag_3);
        LoadPreparation_Int(ref MainStatusMaster._17_ItemFlag_4);
        LoadPreparation_Int(ref MainStatusMaster._17_ItemFlag_5);

        // Indexes 216 to 218, in the same order Save wrote them.
        LoadPreparation_Int(ref EnemySettingMaster.enemy_count);
        LoadPreparation_Int(ref FullAttackModeSystem.full_attack_gage_max_flag);
        LoadPreparation_Int(ref FullAttackModeSystem.full_attack_gage_bar);

        // Writes into existing array elements through ref, so skill_cool_down_time_set must
        // already exist with at least six entries when Load runs. The same holds for
        // skill_check_flag below and for the 40 trophy flags.
        for (int i = 0; i < 6; i++)
        {
            LoadPreparation_Int(ref SkillCoolDownSystem.skill_cool_down_time_set[i]);
        }

        for (int i = 0; i < 6; i++)
        {
            LoadPreparation_Int(ref SkillCoolDownSystem.skill_check_flag[i]);
        }

        // Trophy flags come from indexes 231 to 270.
        for (int i = 0; i < 40; i++)
        {
            LoadPreparation_Int(ref MenuButtonSystemMaster.trophy_diamond_get_flag[i]);
        }

        //スキル回転保存時間
        for (int i = 0; i < 6; i++)
        {
            // Fills skill_cool_down_dateTime from indexes 271 to 276. Load itself does not turn
            // these times back into skill_cool_down_time_set or skill_cool_down_time values.
            LoadPreparation_DateTime(ref SkillCoolDownSystem.skill_cool_down_dateTime[i]);
        }

        //終了時間
        LoadPreparation_DateTime(ref FullAttackModeSystem.fullAttack_dateTime);

        // Index 278, after the full-attack time read from 277 just above.
        LoadPreparation_Int(ref MenuButtonSystemMaster.movie_icon_idle_time);

        // Index 279 holds the time Save ran, so this field receives the time of the last save, not
        // the time of loading.
        LoadPreparation_DateTime(ref MainStatusMaster.playTime_coin_get);

        // The last two fields, at indexes 280 and 281. Any entries after index 281 in the stored
        // string are never read.
        LoadPreparation_Int(ref MainStatusMaster.privilege_flag_05_0);

        LoadPreparation_Int(ref MainStatusMaster.privilege_flag_05_1);

        /////////////////////////////////////////
    }

    //////////////////////////////////////////

    //INT
    private static void SavePreparation_Int(int value)
    {
        // Uses int.ToString with the current culture, which int.Parse reads back under the same
        // culture. On the first call after Save resets saveDate to null, C# concatenation treats
        // the null as empty, so the string starts with this value.
        saveDate = saveDate + value.ToString() + ",";
    }

    //Decimal
    private static void SavePreparation_Decimal(decimal value)
    {
        // decimal.ToString keeps the full value as text in the invariant culture, with no comma,
        // and decimal.Parse reads it back with the same culture rules.
        saveDate = saveDate + value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
    }

    //FLOAT
    private static void SavePreparation_Float(float value)
    {
        // Float text is written with the invariant culture, and LoadPreparation_Float reads it the
        // same way.
        saveDate = saveDate + value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
    }

    //DateTime
    private static void SavePreparation_DateTime(System.DateTime value)
    {
        // DateTime.ToString with no format gives the current culture's general date and time text,
        // and LoadPreparation_DateTime reads it back with DateTime.Parse. That text carries whole
        // seconds but no fraction, so loaded times lose their sub-second part.
        saveDate = saveDate + value.ToString() + ",";
    }

    //////////////////////////////////////////

    private static void LoadPreparation_Decimal(ref decimal value)
    {
        // Parses the entry at the cursor. A malformed entry, or a cursor past the end of the
        // array, throws before the increment below, so loadCount stays on the failing index.
        value = decimal.Parse(loadList[loadCount], System.Globalization.CultureInfo.InvariantCulture);
        loadCount++;
    }

    /// <summary>
    /// Reads and advances like the decimal helper, using int.Parse with the current culture to
    /// match SavePreparation_Int. Text for a value outside the int range throws OverflowException.
    /// </summary>
    private static void LoadPreparation_Int(ref int value)
    {
        value = int.Parse(loadList[loadCount]);
        loadCount++;
    }

    /// <summary>
    /// Float counterpart of the decimal helper: reads the entry at the cursor, then advances.
    /// </summary>
    private static void LoadPreparation_Float(ref float value)
    {
        // Parsed with the invariant culture, matching how the value was written.
        value = float.Parse(loadList[loadCount], System.Globalization.CultureInfo.InvariantCulture);
        // Every LoadPreparation helper advances the cursor exactly once per read, which is what
        // steps Load from one field to the next.
        loadCount++;
    }

    /// <summary>
    /// DateTime.Parse reads the entry under the current culture, as Save wrote it. Because the text
    /// has no time-zone offset, the result has Kind Unspecified.
    /// </summary>
    private static void LoadPreparation_DateTime(ref System.DateTime value)
    {
        value = System.DateTime.Parse(loadList[loadCount]);
        loadCount++;
    }
}

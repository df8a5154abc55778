/*
 * Keeps the game's shared progress in static fields and drives the status screen built from them.
 * That progress covers the stage, the level, attack and level-up price of eighteen characters,
 * eleven skills, 108 buyable item flags, trophy thresholds, statistics and timed privileges. Awake
 * fills the coroutine table, and Start then writes every label, summons each character whose level
 * is above zero, pays coins for time spent away, and resumes timed privileges that were cut off.
 * Button handlers spend coins or diamonds, change the static values by ref, refresh the labels and
 * ask MenuButtonSystemMaster to re-evaluate which buttons are usable. Static helpers turn owned
 * item flags into multipliers that other classes read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Instance fields hold scene references and view state. Nearly every game value is static, so
/// other classes read and write it through the type name. Static values also outlive any single
/// instance of this component.
/// </summary>
public class MainStatusMaster : MonoBehaviour {

	/// <summary>
	/// Coins are spent through CoinDownSet and granted through CoinGetMovie and CoinGetDiamond.
	/// Affordability checks in this class read the static CoinGetMaster.coin directly, not this
	/// reference.
	/// </summary>
	public CoinGetMaster _CoinGetMaster;
	public MenuButtonSystemMaster _MenuButtonSystemMaster;
	/// <summary>
	/// Supplies the per-character scene objects that are switched on at first level-up. It also
	/// supplies the attack enumerators that ColStop_Set stores in StopCol.
	/// </summary>
	public MainAttackMaster _MainAttackMaster;
	public DiamondGetMaster _DiamondGetMaster;
	public EnemySettingMaster _EnemySettingMaster;
	public AttackDamagePreview _AttackDamagePreview;
	public SkillCoolDownSystem _SkillCoolDownSystem;
	public ItemStoreCloudSystem _ItemStoreCloudSystem;

	/// <summary>
	/// Written only once, in Start, from the static stage value; later stage changes are not shown
	/// through this class.
	/// </summary>
	public Text Stage_Text;

	/// <summary>
	/// Shows twenty times MaouMusume_LevelUp_Coin, floored. It is recomputed in Start and after
	/// each level-up path, so it tracks that price as it grows.
	/// </summary>
	public Text DiamondGetCoin_Text;
	/// <summary>
	/// Indices 0 to 8 show the statistics date_value_0 to date_value_8. Index 9 shows the play
	/// clock that PlayJikan writes every second.
	/// </summary>
	public Text [] DateValue_Text;
	/// <summary>
	/// Forty labels laid out in the same order as TrophyStatus: index = category × 5 + tier, with
	/// eight categories of five tiers.
	/// </summary>
	public Text [] TrophyGet_Text;

	/// <summary>
	/// Each of the eleven skill arrays holds three labels: [0] the level (with a MAX suffix at the
	/// cap), [1] the current multiple and [2] the price of the next level.
	/// </summary>
	public Text [] Skill_0_LevelUpMaster_Text;
	public Text [] Skill_1_LevelUpMaster_Text;
	public Text [] Skill_2_LevelUpMaster_Text;
	public Text [] Skill_3_LevelUpMaster_Text;
	public Text [] Skill_4_LevelUpMaster_Text;
	public Text [] Skill_5_LevelUpMaster_Text;
	public Text [] Skill_6_LevelUpMaster_Text;
	public Text [] Skill_7_LevelUpMaster_Text;
	public Text [] Skill_8_LevelUpMaster_Text;
	public Text [] Skill_9_LevelUpMaster_Text;
	public Text [] Skill_10_LevelUpMaster_Text;

	/// <summary>
	/// Holds 108 price labels with index = item group × 6 + slot. For example, _3_Item_Get_Coin_2
	/// is written to index 20, and ItemGet_Button uses the same numbering.
	/// </summary>
	public Text [] Item_Set_Coin_Text;
	
	/// <summary>
	/// Element 0 is shown while privilege 4 is counting down and element 1 while privilege 5 is;
	/// DiamondSelect hides each one when its 120 seconds end.
	/// </summary>
	public GameObject [] PrivilegeIcon;
	/// <summary>
	/// For skills 0 to 5, SkillLevelUpStatusValueSet makes the matching button interactable when
	/// that skill reaches level 1.
	/// </summary>
	public Button [] SkillIconButton;

	//魔王娘テキスト
	public Text MaouMusume_Level_Text;
	public Text MaouMusume_Attack_Text;
	public Text MaouMusume_LevelUp_Coin_Text;
	/// <summary>
	/// Two objects per character: [0] is the +10 level button and [1] the +50 button.
	/// LevelUpPlusMenu_Active_IE shows each one only while the coin balance covers its projected
	/// total.
	/// </summary>
	public GameObject [] MaouMusume_Level_Plus;
	/// <summary>
	/// Price labels paired with the two plus-button objects: [0] shows the summed cost of the next
	/// ten levels and [1] of the next fifty.
	/// </summary>
	public Text [] MaouMusume_LevelUp_Coin_Plus_Text;

	//女騎士テキスト
	public Text OnnaKisi_Level_Text;
	public Text OnnaKisi_Attack_Text;
	public Text OnnaKisi_LevelUp_Coin_Text;
	public GameObject [] OnnaKisi_Level_Plus;
	public Text [] OnnaKisi_LevelUp_Coin_Plus_Text;

	//冒険者テキスト
	public Text Boukensya_Level_Text;
	public Text Boukensya_Attack_Text;
	public Text Boukensya_LevelUp_Coin_Text;
	public GameObject [] Boukensya_Level_Plus;
	public Text [] Boukensya_LevelUp_Coin_Plus_Text;

	//戦士テキスト
	public Text Senshi_Level_Text;
	public Text Senshi_Attack_Text;
	public Text Senshi_LevelUp_Coin_Text;
	public GameObject [] Senshi_Level_Plus;
	public Text [] Senshi_LevelUp_Coin_Plus_Text;

	//拳闘家テキスト
	public Text Kakutouka_Level_Text;
	public Text Kakutouka_Attack_Text;
	public Text Kakutouka_LevelUp_Coin_Text;
	public GameObject [] Kakutouka_Level_Plus;
	public Text [] Kakutouka_LevelUp_Coin_Plus_Text;

	//獣人族テキスト
	public Text Juujinzoku_Level_Text;
	public Text Juujinzoku_Attack_Text;
	public Text Juujinzoku_LevelUp_Coin_Text;
	public GameObject [] Juujinzoku_Level_Plus;
	public Text [] Juujinzoku_LevelUp_Coin_Plus_Text;

	//魔法使いテキスト
	public Text Majutushi_Level_Text;
	public Text Majutushi_Attack_Text;
	public Text Majutushi_LevelUp_Coin_Text;
	public GameObject [] Majutushi_Level_Plus;
	public Text [] Majutushi_LevelUp_Coin_Plus_Text;

	//剣士テキスト
	public Text Kenshi_Level_Text;
	public Text Kenshi_Attack_Text;
	public Text Kenshi_LevelUp_Coin_Text;
	public GameObject [] Kenshi_Level_Plus;
	public Text [] Kenshi_LevelUp_Coin_Plus_Text;

	//元万テキスト
	public Text Ganman_Level_Text;
	public Text Ganman_Attack_Text;
	public Text Ganman_LevelUp_Coin_Text;
	public GameObject [] Ganman_Level_Plus;
	public Text [] Ganman_LevelUp_Coin_Plus_Text;

	//武士テキスト
	public Text Samurai_Level_Text;
	public Text Samurai_Attack_Text;
	public Text Samurai_LevelUp_Coin_Text;
	public GameObject [] Samurai_Level_Plus;
	public Text [] Samurai_LevelUp_Coin_Plus_Text;

	//暗殺者テキスト
	public Text Asashin_Level_Text;
	public Text Asashin_Attack_Text;
	public Text Asashin_LevelUp_Coin_Text;
	public GameObject [] Asashin_Level_Plus;
	public Text [] Asashin_LevelUp_Coin_Plus_Text;

	//錬金術師テキスト
	public Text Renkinjutushi_Level_Text;
	public Text Renkinjutushi_Attack_Text;
	public Text Renkinjutushi_LevelUp_Coin_Text;
	public GameObject [] Renkinjutushi_Level_Plus;
	public Text [] Renkinjutushi_LevelUp_Coin_Plus_Text;

	//女神テキスト
	public Text Megami_Level_Text;
	public Text Megami_Attack_Text;
	public Text Megami_LevelUp_Coin_Text;
	public GameObject [] Megami_Level_Plus;
	public Text [] Megami_LevelUp_Coin_Plus_Text;

	//ビストテイマーテキスト
	public Text Bisutoteima_Level_Text;
	public Text Bisutoteima_Attack_Text;
	public Text Bisutoteima_LevelUp_Coin_Text;
	public GameObject [] Bisutoteima_Level_Plus;
	public Text [] Bisutoteima_LevelUp_Coin_Plus_Text;

	//海賊テキスト
	public Text Kaizoku_Level_Text;
	public Text Kaizoku_Attack_Text;
	public Text Kaizoku_LevelUp_Coin_Text;
	public GameObject [] Kaizoku_Level_Plus;
	public Text [] Kaizoku_LevelUp_Coin_Plus_Text;

	//ネクロマンサーテキスト
	public Text Nekuromansa_Level_Text;
	public Text Nekuromansa_Attack_Text;
	public Text Nekuromansa_LevelUp_Coin_Text;
	public GameObject [] Nekuromansa_Level_Plus;
	public Text [] Nekuromansa_LevelUp_Coin_Plus_Text;

	//プリーストテキスト
	public Text Purisuto_Level_Text;
	public Text Purisuto_Attack_Text;
	public Text Purisuto_LevelUp_Coin_Text;
	public GameObject [] Purisuto_Level_Plus;
	public Text [] Purisuto_LevelUp_Coin_Plus_Text;

	//グラディエーターテキスト
	public Text Guradelieta_Level_Text;
	public Text Guradelieta_Attack_Text;
	public Text Guradelieta_LevelUp_Coin_Text;
	public GameObject [] Guradelieta_Level_Plus;
	public Text [] Guradelieta_LevelUp_Coin_Plus_Text;

	//プレイ外コイン獲得表示
	public GameObject PlayNoCoin_Obj;
	public Text PlayNoCoin_Text;

	//ゲームクリアマーク
	public GameObject ClearGameEmblem;

	/// <summary>
	/// Number of level steps the next CharLevelUp or LevelUpMovie call attempts. The button
	/// handlers must set it before calling, because those methods read this field, not a parameter.
	/// </summary>
	int set_multiple = 1;
	/// <summary>
	/// Growth factor for a character's attack and price at each level below 20. CharLevelUp and
	/// LevelUpMovie switch their local copy to 1.05 from level 20 onward, so this field itself
	/// never changes.
	/// </summary>
	decimal strengthening_value = 1.1m;

	/// <summary>
	/// Current stage, used as a factor in the offline coin amount. Start shows the clear emblem
	/// once it is 501 or more.
	/// </summary>
	public static decimal stage = 1m;
	/// <summary>
	/// One entry per character select value. Entry 0 is also set once MaouMusume's level is seen,
	/// although no object is switched on for it. An entry becomes 1 once that character's object
	/// and attack coroutine have been started, so later level-ups never start them a second time.
	/// Being an instance field, it begins at all zeros for each new instance.
	/// </summary>
	int [] char_active_flag = new int [18];

	//レベルMAX及びスキルMAXレベル
	public static int master_level_max_get = 1000;
	/// <summary>
	/// Skill level at which the MAX suffix is appended to the skill's level label.
	/// </summary>
	public static int master_skill_level_max_get = 10;

	//BGMボリューム
	public static float audio_volume_BGM = 0.5f;
	public static float audio_volume_SE = 0.4f;

	//設定のオン・オフの値（0がオン、1がオフ）
	public static class SettingOnOff
	{
		public const int OnOff_Off = 1;
	}

	//ダメージテキスト表示オンオフ
	public static int setting_damageText_on_off = 0;

	//タップエフェクトオン・オフ
	public static int setting_tapEffect_on_off = 0;

	//データ数値
	public static int date_value_0 = 0;
	public static decimal date_value_1 = 0;
	public static decimal date_value_2 = 0;
	public static decimal date_value_3 = 0;
	public static decimal date_value_4 = 0;
	public static decimal date_value_5 = 0;
	public static decimal date_value_6 = 0;
	public static decimal date_value_7 = 0;
	public static decimal date_value_8 = 0;
	public static int date_value_9_jikan = 0;
	public static int date_value_9_hun = 0;
	public static int date_value_9_byou = 0;

	//トロフィー取得条件
	public static decimal [] TrophyStatus = new decimal []
	{
		10000m, 300000m, 8000000m, 15000000m, 30000000m,//タップ
		800m, 1800m, 3000m, 4400m, 6000m,//モンスター撃破数
		20m, 80m, 200m, 360m, 420m,//ボス撃破数
		30m, 100m, 220m, 400m, 550m,//宝箱取得
		1000000000m, 10000000000000000m, 2000000000000000000m, 3000000000000000000000m, 3000000000000000000000000m,//ダメージ突破
		10m, 50m, 100m, 320m, 450m,//ステージ突破
		150m, 300m, 500m, 800m, 1000m,//コンボ突破
		500m, 1200m, 2800m, 5200m, 8000m//レベル突破
	};

	//スキルレベル
	public static int Skill_Level_0 = 0;
	/// <summary>
	/// Starting multiple for skill 0. Each purchase adds the fixed step from
	/// SkillLevelUpStatusValueSet and multiplies the price by 40, so skill 0 goes 200 → 210 while
	/// its price goes 15000 → 600000.
	/// </summary>
	public static decimal SkillMultiple_0 = 200m;
	public static decimal Skill_LevelUp_Coin_0 = 15000m;

	public static int Skill_Level_1 = 0;
	public static decimal SkillMultiple_1 = 0;
	public static decimal Skill_LevelUp_Coin_1 = 85000m;

	public static int Skill_Level_2 = 0;
	public static decimal SkillMultiple_2 = 0;
	public static decimal Skill_LevelUp_Coin_2 = 120000m;

	public static int Skill_Level_3 = 0;
	public static decimal SkillMultiple_3 = 0;
	public static decimal Skill_LevelUp_Coin_3 = 300000m;

	public static int Skill_Level_4 = 0;
	public static decimal SkillMultiple_4 = 70m;
	public static decimal Skill_LevelUp_Coin_4 = 3000000m;

	public static int Skill_Level_5 = 0;
	public static decimal SkillMultiple_5 = 150m;
	public static decimal Skill_LevelUp_Coin_5 = 6000000m;

	public static int Skill_Level_6 = 0;
	public static decimal SkillMultiple_6 = 0;
	public static decimal Skill_LevelUp_Coin_6 = 1800000m;

	public static int Skill_Level_7 = 0;
	public static decimal SkillMultiple_7 = 0;
	public static decimal Skill_LevelUp_Coin_7 = 500000m;

	public static int Skill_Level_8 = 0;
	public static decimal SkillMultiple_8 = 0;
	public static decimal Skill_LevelUp_Coin_8 = 800000m;

	public static int Skill_Level_9 = 0;
	public static decimal SkillMultiple_9 = 0;
	public static decimal Skill_LevelUp_Coin_9 = 1200000m;

	public static int Skill_Level_10 = 0;
	public static decimal SkillMultiple_10 = 0;
	public static decimal Skill_LevelUp_Coin_10 = 1500000m;

	//魔王娘レベルテキスト
	public static int MaouMusume_Level = 1;
	/// <summary>
	/// MaouMusume begins at level 1. The other seventeen characters begin at 0 and are summoned by
	/// LevelUpCharActive_Zero when they reach level 1.
	/// </summary>
	public static decimal MaouMusume_Attack = 10m;
	public static decimal MaouMusume_LevelUp_Coin = 220m;

	//女騎士レベルテキスト
	public static int OnnaKisi_Level = 0;
	/// <summary>
	/// Each character has a level, an attack and the price of its next level. Each level multiplies
	/// attack and price by 1.1 and floors them until level 20, then by 1.05. For example, OnnaKisi
	/// at level 0 with attack 18 and price 200 becomes level 1 with attack 19 and price 220.
	/// </summary>
	public static decimal OnnaKisi_Attack = 18m;
	public static decimal OnnaKisi_LevelUp_Coin = 200m;

	//冒険者レベルテキスト
	public static int Boukensya_Level = 0;
	public static decimal Boukensya_Attack = 28m;
	public static decimal Boukensya_LevelUp_Coin = 280m;

	//戦士レベルテキスト
	public static int Senshi_Level = 0;
	public static decimal Senshi_Attack = 50m;
	public static decimal Senshi_LevelUp_Coin = 450m;

	//拳闘家レベルテキスト
	public static int Kakutouka_Level = 0;
	public static decimal Kakutouka_Attack = 80m;
	public static decimal Kakutouka_LevelUp_Coin = 820m;

	//獣人族レベルテキスト
	public static int Juujinzoku_Level = 0;
	public static decimal Juujinzoku_Attack = 110m;
	public static decimal Juujinzoku_LevelUp_Coin = 1100m;

	//魔法使いレベルテキスト
	public static int Majutushi_Level = 0;
	public static decimal Majutushi_Attack = 140m;
	public static decimal Majutushi_LevelUp_Coin = 1800m;

	//剣士レベルテキスト
	public static int Kenshi_Level = 0;
	public static decimal Kenshi_Attack = 180m;
	public static decimal Kenshi_LevelUp_Coin = 3100m;

	//元万レベルテキスト
	public static int Ganman_Level = 0;
	public static decimal Ganman_Attack = 210m;
	public static decimal Ganman_LevelUp_Coin = 3700m;

	//武士レベルテキスト
	public static int Samurai_Level = 0;
	public static decimal Samurai_Attack = 230m;
	public static decimal Samurai_LevelUp_Coin = 4500m;

	//暗殺者レベルテキスト
	public static int Asashin_Level = 0;
	public static decimal Asashin_Attack = 250m;
	public static decimal Asashin_LevelUp_Coin = 5800m;

	//錬金術師レベルテキスト
	public static int Renkinjutushi_Level = 0;
	public static decimal Renkinjutushi_Attack = 280m;
	public static decimal Renkinjutushi_LevelUp_Coin = 6300m;

	//女神レベルテキスト
	public static int Megami_Level = 0;
	public static decimal Megami_Attack = 300m;
	public static decimal Megami_LevelUp_Coin = 7000m;

	//ビストテイマーレベルテキスト
	public static int Bisutoteima_Level = 0;
	public static decimal Bisutoteima_Attack = 320m;
	public static decimal Bisutoteima_LevelUp_Coin = 8200m;

	//海賊レベルテキスト
	public static int Kaizoku_Level = 0;
	public static decimal Kaizoku_Attack = 340m;
	public static decimal Kaizoku_LevelUp_Coin = 8800m;

	//ネクロマンサーレベルテキスト
	public static int Nekuromansa_Level = 0;
	public static decimal Nekuromansa_Attack = 360m;
	public static decimal Nekuromansa_LevelUp_Coin = 9000m;

	//プリースレベルテキスト
	public static int Purisuto_Level = 0;
	public static decimal Purisuto_Attack = 380m;
	public static decimal Purisuto_LevelUp_Coin = 9400m;

	//グラディエーターレベルテキスト
	public static int Guradelieta_Level = 0;
	public static decimal Guradelieta_Attack = 400m;
	public static decimal Guradelieta_LevelUp_Coin = 9800m;

	//アイテム取得コイン
	//攻撃力アップ
	public static int _0_ItemFlag_0 = 0;	//1008
	/// <summary>
	/// In every group, slots 0 to 3 hold percentages that ItemSetAttackPlusStatus adds up when the
	/// matching flag is nonzero. The prices beside them are written to Item_Set_Coin_Text by Start.
	/// </summary>
	public static decimal _0_ItemMultiple_0 = 5m;
	public static decimal _0_Item_Get_Coin_0 = 10000000m;

	public static int _0_ItemFlag_1 = 0;	//1009
	public static decimal _0_ItemMultiple_1 = 15m;
	public static decimal _0_Item_Get_Coin_1 = 1000000000m;

	public static int _0_ItemFlag_2 = 0;	//1010
	public static decimal _0_ItemMultiple_2 = 30m;
	public static decimal _0_Item_Get_Coin_2 = 100000000000m;

	public static int _0_ItemFlag_3 = 0;	//1011
	public static decimal _0_ItemMultiple_3 = 50m;
	public static decimal _0_Item_Get_Coin_3 = 1000000000000m;

	public static int _0_ItemFlag_4 = 0;	//1012
	/// <summary>
	/// Group 0 slots 4 and 5 are whole numbers. FullAttackItemSet adds them straight to the
	/// full-attack gauge, so owning both adds 3 per call.
	/// </summary>
	public static int _0_ItemMultiple_4 = 1;
	public static decimal _0_Item_Get_Coin_4 = 800000000000m;

	public static int _0_ItemFlag_5 = 0;	//1013
	public static int _0_ItemMultiple_5 = 2;
	public static decimal _0_Item_Get_Coin_5 = 5000000000000m;

	//攻撃速度アップ
	public static int _1_ItemFlag_0 = 0;//2014
	public static decimal _1_ItemMultiple_0 = 5m;
	public static decimal _1_Item_Get_Coin_0 = 100000m;

	public static int _1_ItemFlag_1 = 0;//2015
	public static decimal _1_ItemMultiple_1 = 15m;
	public static decimal _1_Item_Get_Coin_1 = 1000000m;

	public static int _1_ItemFlag_2 = 0;//2016
	public static decimal _1_ItemMultiple_2 = 30m;
	public static decimal _1_Item_Get_Coin_2 = 10000000m;

	public static int _1_ItemFlag_3 = 0;//2017
	public static decimal _1_ItemMultiple_3 = 50m;
	public static decimal _1_Item_Get_Coin_3 = 1000000000m;

	public static int _1_ItemFlag_4 = 0;//2018
	/// <summary>
	/// In groups 1 to 17, slots 4 and 5 are summed as floats by ItemGetAttackSpeed; owning both in
	/// one group gives 0.5 + 1.5 = 2.0.
	/// </summary>
	public static decimal _1_ItemMultiple_4 = 0.5m;
	public static decimal _1_Item_Get_Coin_4 = 5000000m;

	public static int _1_ItemFlag_5 = 0;//2019
	public static decimal _1_ItemMultiple_5 = 1.5m;
	public static decimal _1_Item_Get_Coin_5 = 500000000m;

	//ドロップ報酬ガードアップ
	public static int _2_ItemFlag_0 = 0;//3020
	public static decimal _2_ItemMultiple_0 = 5m;
	public static decimal _2_Item_Get_Coin_0 = 400000m;

	public static int _2_ItemFlag_1 = 0;//3021
	public static decimal _2_ItemMultiple_1 = 15m;
	public static decimal _2_Item_Get_Coin_1 = 2000000m;

	public static int _2_ItemFlag_2 = 0;//3022
	public static decimal _2_ItemMultiple_2 = 30m;
	public static decimal _2_Item_Get_Coin_2 = 20000000m;

	public static int _2_ItemFlag_3 = 0;//3023
	public static decimal _2_ItemMultiple_3 = 50m;
	public static decimal _2_Item_Get_Coin_3 = 2000000000m;

	public static int _2_ItemFlag_4 = 0;//3024
	public static decimal _2_ItemMultiple_4 = 0.5m;
	public static decimal _2_Item_Get_Coin_4 = 6000000m;

	public static int _2_ItemFlag_5 = 0;//3025
	public static decimal _2_ItemMultiple_5 = 1.5m;
	public static decimal _2_Item_Get_Coin_5 = 600000000m;

	//ドロップ報酬取得アップ
	public static int _3_ItemFlag_0 = 0;//3026
	public static decimal _3_ItemMultiple_0 = 5m;
	public static decimal _3_Item_Get_Coin_0 = 800000m;

	public static int _3_ItemFlag_1 = 0;//3027
	public static decimal _3_ItemMultiple_1 = 15m;
	public static decimal _3_Item_Get_Coin_1 = 3000000m;

	public static int _3_ItemFlag_2 = 0;//3028
	public static decimal _3_ItemMultiple_2 = 30m;
	public static decimal _3_Item_Get_Coin_2 = 30000000m;

	public static int _3_ItemFlag_3 = 0;//3029
	public static decimal _3_ItemMultiple_3 = 50m;
	public static decimal _3_Item_Get_Coin_3 = 3000000000m;

	public static int _3_ItemFlag_4 = 0;//3030
	public static decimal _3_ItemMultiple_4 = 0.5m;
	public static decimal _3_Item_Get_Coin_4 = 7000000m;

	public static int _3_ItemFlag_5 = 0;//3031
	public static decimal _3_ItemMultiple_5 = 1.5m;
	public static decimal _3_Item_Get_Coin_5 = 700000000m;

	//全員レベルアップ
	public static int _4_ItemFlag_0 = 0;//4032
	public static decimal _4_ItemMultiple_0 = 5m;
	public static decimal _4_Item_Get_Coin_0 = 1200000m;

	public static int _4_ItemFlag_1 = 0;//4033
	public static decimal _4_ItemMultiple_1 = 15m;
	public static decimal _4_Item_Get_Coin_1 = 4000000m;

	public static int _4_ItemFlag_2 = 0;//4034
	public static decimal _4_ItemMultiple_2 = 30m;
	public static decimal _4_Item_Get_Coin_2 = 40000000m;

	public static int _4_ItemFlag_3 = 0;//4035
	public static decimal _4_ItemMultiple_3 = 50m;
	public static decimal _4_Item_Get_Coin_3 = 4000000000m;

	public static int _4_ItemFlag_4 = 0;//4036
	public static decimal _4_ItemMultiple_4 = 0.5m;
	public static decimal _4_Item_Get_Coin_4 = 8000000m;

	public static int _4_ItemFlag_5 = 0;//4037
	public static decimal _4_ItemMultiple_5 = 1.5m;
	public static decimal _4_Item_Get_Coin_5 = 800000000m;

	//魔王娘レベルアップ
	public static int _5_ItemFlag_0 = 0;//5038
	public static decimal _5_ItemMultiple_0 = 5m;
	public static decimal _5_Item_Get_Coin_0 = 1600000m;

	public static int _5_ItemFlag_1 = 0;//5039
	public static decimal _5_ItemMultiple_1 = 15m;
	public static decimal _5_Item_Get_Coin_1 = 5000000m;

	public static int _5_ItemFlag_2 = 0;//5040
	public static decimal _5_ItemMultiple_2 = 30m;
	public static decimal _5_Item_Get_Coin_2 = 50000000m;

	public static int _5_ItemFlag_3 = 0;//5041
	public static decimal _5_ItemMultiple_3 = 50m;
	public static decimal _5_Item_Get_Coin_3 = 5000000000m;

	public static int _5_ItemFlag_4 = 0;//5042
	public static decimal _5_ItemMultiple_4 = 0.5m;
	public static decimal _5_Item_Get_Coin_4 = 9000000m;

	public static int _5_ItemFlag_5 = 0;//5043
	public static decimal _5_ItemMultiple_5 = 1.5m;
	public static decimal _5_Item_Get_Coin_5 = 900000000m;

	//女騎士レベルアップ
	public static int _6_ItemFlag_0 = 0;//6044
	public static decimal _6_ItemMultiple_0 = 5m;
	public static decimal _6_Item_Get_Coin_0 = 2000000m;

	public static int _6_ItemFlag_1 = 0;//6045
	public static decimal _6_ItemMultiple_1 = 15m;
	public static decimal _6_Item_Get_Coin_1 = 6000000m;

	public static int _6_ItemFlag_2 = 0;//6046
	public static decimal _6_ItemMultiple_2 = 30m;
	public static decimal _6_Item_Get_Coin_2 = 60000000m;

	public static int _6_ItemFlag_3 = 0;//6047
	public static decimal _6_ItemMultiple_3 = 50m;
	public static decimal _6_Item_Get_Coin_3 = 6000000000m;

	public static int _6_ItemFlag_4 = 0;//6048
	public static decimal _6_ItemMultiple_4 = 0.5m;
	public static decimal _6_Item_Get_Coin_4 = 10000000m;

	public static int _6_ItemFlag_5 = 0;//6049
	public static decimal _6_ItemMultiple_5 = 1.5m;
	public static decimal _6_Item_Get_Coin_5 = 1000000000m;

	//冒険者レベルアップ
	public static int _7_ItemFlag_0 = 0;//7050
	public static decimal _7_ItemMultiple_0 = 5m;
	public static decimal _7_Item_Get_Coin_0 = 20000000m;

	public static int _7_ItemFlag_1 = 0;//7051
	public static decimal _7_ItemMultiple_1 = 15m;
	public static decimal _7_Item_Get_Coin_1 = 700000000m;

	public static int _7_ItemFlag_2 = 0;//7052
	public static decimal _7_ItemMultiple_2 = 30m;
	public static decimal _7_Item_Get_Coin_2 = 7000000000m;

	public static int _7_ItemFlag_3 = 0;//7053
	public static decimal _7_ItemMultiple_3 = 50m;
	public static decimal _7_Item_Get_Coin_3 = 700000000000m;

	public static int _7_ItemFlag_4 = 0;//7054
	public static decimal _7_ItemMultiple_4 = 0.5m;
	public static decimal _7_Item_Get_Coin_4 = 1100000000m;

	public static int _7_ItemFlag_5 = 0;//7055
	public static decimal _7_ItemMultiple_5 = 1.5m;
	public static decimal _7_Item_Get_Coin_5 = 110000000000m;

	//戦士レベルアップ
	public static int _8_ItemFlag_0 = 0;//8056
	public static decimal _8_ItemMultiple_0 = 5m;
	public static decimal _8_Item_Get_Coin_0 = 50000000m;

	public static int _8_ItemFlag_1 = 0;//8057
	public static decimal _8_ItemMultiple_1 = 15m;
	public static decimal _8_Item_Get_Coin_1 = 800000000m;

	public static int _8_ItemFlag_2 = 0;//8058
	public static decimal _8_ItemMultiple_2 = 30m;
	public static decimal _8_Item_Get_Coin_2 = 8000000000m;

	public static int _8_ItemFlag_3 = 0;//8059
	public static decimal _8_ItemMultiple_3 = 50m;
	public static decimal _8_Item_Get_Coin_3 = 800000000000m;

	public static int _8_ItemFlag_4 = 0;//8060
	public static decimal _8_ItemMultiple_4 = 0.5m;
	public static decimal _8_Item_Get_Coin_4 = 1200000000m;

	public static int _8_ItemFlag_5 = 0;//8061
	public static decimal _8_ItemMultiple_5 = 1.5m;
	public static decimal _8_Item_Get_Coin_5 = 120000000000m;

	//拳闘家レベルアップ
	public static int _9_ItemFlag_0 = 0;//9062
	public static decimal _9_ItemMultiple_0 = 5m;
	public static decimal _9_Item_Get_Coin_0 = 90000000m;

	public static int _9_ItemFlag_1 = 0;//9063
	public static decimal _9_ItemMultiple_1 = 15m;
	public static decimal _9_Item_Get_Coin_1 = 900000000m;

	public static int _9_ItemFlag_2 = 0;//9064
	public static decimal _9_ItemMultiple_2 = 30m;
	public static decimal _9_Item_Get_Coin_2 = 9000000000m;

	public static int _9_ItemFlag_3 = 0;//9065
	public static decimal _9_ItemMultiple_3 = 50m;
	public static decimal _9_Item_Get_Coin_3 = 900000000000m;

	public static int _9_ItemFlag_4 = 0;//9066
	public static decimal _9_ItemMultiple_4 = 0.5m;
	public static decimal _9_Item_Get_Coin_4 = 2000000000m;

	public static int _9_ItemFlag_5 = 0;//9067
	public static decimal _9_ItemMultiple_5 = 1.5m;
	public static decimal _9_Item_Get_Coin_5 = 200000000000m;

	//獣人族レベルアップ
	public static int _10_ItemFlag_0 = 0;//10068
	public static decimal _10_ItemMultiple_0 = 5m;
	public static decimal _10_Item_Get_Coin_0 = 100000000m;

	public static int _10_ItemFlag_1 = 0;//10069
	public static decimal _10_ItemMultiple_1 = 15m;
	public static decimal _10_Item_Get_Coin_1 = 1000000000m;

	public static int _10_ItemFlag_2 = 0;//10070
	public static decimal _10_ItemMultiple_2 = 30m;
	public static decimal _10_Item_Get_Coin_2 = 10000000000m;

	public static int _10_ItemFlag_3 = 0;//10071
	public static decimal _10_ItemMultiple_3 = 50m;
	public static decimal _10_Item_Get_Coin_3 = 1000000000000m;

	public static int _10_ItemFlag_4 = 0;//10072
	public static decimal _10_ItemMultiple_4 = 0.5m;
	public static decimal _10_Item_Get_Coin_4 = 3000000000m;

	public static int _10_ItemFlag_5 = 0;//10073
	public static decimal _10_ItemMultiple_5 = 1.5m;
	public static decimal _10_Item_Get_Coin_5 = 300000000000m;

	//魔法使いレベルアップ
	public static int _11_ItemFlag_0 = 0;//11074
	public static decimal _11_ItemMultiple_0 = 5m;
	public static decimal _11_Item_Get_Coin_0 = 200000000m;

	public static int _11_ItemFlag_1 = 0;//11075
	public static decimal _11_ItemMultiple_1 = 15m;
	public static decimal _11_Item_Get_Coin_1 = 2000000000m;

	public static int _11_ItemFlag_2 = 0;//11076
	public static decimal _11_ItemMultiple_2 = 30m;
	public static decimal _11_Item_Get_Coin_2 = 20000000000m;

	public static int _11_ItemFlag_3 = 0;//11077
	public static decimal _11_ItemMultiple_3 = 50m;
	public static decimal _11_Item_Get_Coin_3 = 2000000000000m;

	public static int _11_ItemFlag_4 = 0;//11078
	public static decimal _11_ItemMultiple_4 = 0.5m;
	public static decimal _11_Item_Get_Coin_4 = 4000000000m;

	public static int _11_ItemFlag_5 = 0;//11079
	public static decimal _11_ItemMultiple_5 = 1.5m;
	public static decimal _11_Item_Get_Coin_5 = 400000000000m;

	//剣士レベルアップ
	public static int _12_ItemFlag_0 = 0;//12080
	public static decimal _12_ItemMultiple_0 = 5m;
	public static decimal _12_Item_Get_Coin_0 = 300000000m;

	public static int _12_ItemFlag_1 = 0;//12081
	public static decimal _12_ItemMultiple_1 = 15m;
	public static decimal _12_Item_Get_Coin_1 = 3000000000m;

	public static int _12_ItemFlag_2 = 0;//12082
	public static decimal _12_ItemMultiple_2 = 30m;
	public static decimal _12_Item_Get_Coin_2 = 30000000000m;

	public static int _12_ItemFlag_3 = 0;//12083
	public static decimal _12_ItemMultiple_3 = 50m;
	public static decimal _12_Item_Get_Coin_3 = 3000000000000m;

	public static int _12_ItemFlag_4 = 0;//12084
	public static decimal _12_ItemMultiple_4 = 0.5m;
	public static decimal _12_Item_Get_Coin_4 = 5000000000m;

	public static int _12_ItemFlag_5 = 0;//12085
	public static decimal _12_ItemMultiple_5 = 1.5m;
	public static decimal _12_Item_Get_Coin_5 = 500000000000m;

	//元万レベルアップ
	public static int _13_ItemFlag_0 = 0;//13086
	public static decimal _13_ItemMultiple_0 = 5m;
	public static decimal _13_Item_Get_Coin_0 = 400000000m;

	public static int _13_ItemFlag_1 = 0;//13087
	public static decimal _13_ItemMultiple_1 = 15m;
	public static decimal _13_Item_Get_Coin_1 = 4000000000m;

	public static int _13_ItemFlag_2 = 0;//13088
	public static decimal _13_ItemMultiple_2 = 30m;
	public static decimal _13_Item_Get_Coin_2 = 40000000000m;

	public static int _13_ItemFlag_3 = 0;//13089
	public static decimal _13_ItemMultiple_3 = 50m;
	public static decimal _13_Item_Get_Coin_3 = 4000000000000m;

	public static int _13_ItemFlag_4 = 0;//13090
	public static decimal _13_ItemMultiple_4 = 0.5m;
	public static decimal _13_Item_Get_Coin_4 = 6000000000m;

	public static int _13_ItemFlag_5 = 0;//13091
	public static decimal _13_ItemMultiple_5 = 1.5m;
	public static decimal _13_Item_Get_Coin_5 = 600000000000m;

	//武士レベルアップ
	public static int _14_ItemFlag_0 = 0;//14092
	public static decimal _14_ItemMultiple_0 = 5m;
	public static decimal _14_Item_Get_Coin_0 = 500000000m;

	public static int _14_ItemFlag_1 = 0;//14093
	public static decimal _14_ItemMultiple_1 = 15m;
	public static decimal _14_Item_Get_Coin_1 = 5000000000m;

	public static int _14_ItemFlag_2 = 0;//14094
	public static decimal _14_ItemMultiple_2 = 30m;
	public static decimal _14_Item_Get_Coin_2 = 50000000000m;

	public static int _14_ItemFlag_3 = 0;//14095
	public static decimal _14_ItemMultiple_3 = 50m;
	public static decimal _14_Item_Get_Coin_3 = 5000000000000m;

	public static int _14_ItemFlag_4 = 0;//14096
	public static decimal _14_ItemMultiple_4 = 0.5m;
	public static decimal _14_Item_Get_Coin_4 = 7000000000m;

	public static int _14_ItemFlag_5 = 0;//14097
	public static decimal _14_ItemMultiple_5 = 1.5m;
	public static decimal _14_Item_Get_Coin_5 = 700000000000m;

	//暗殺者レベルアップ
	public static int _15_ItemFlag_0 = 0;//15098
	public static decimal _15_ItemMultiple_0 = 5m;
	public static decimal _15_Item_Get_Coin_0 = 600000000m;

	public static int _15_ItemFlag_1 = 0;//15099
	public static decimal _15_ItemMultiple_1 = 15m;
	public static decimal _15_Item_Get_Coin_1 = 6000000000m;

	public static int _15_ItemFlag_2 = 0;//15100
	public static decimal _15_ItemMultiple_2 = 30m;
	public static decimal _15_Item_Get_Coin_2 = 60000000000m;

	public static int _15_ItemFlag_3 = 0;//15101
	public static decimal _15_ItemMultiple_3 = 50m;
	public static decimal _15_Item_Get_Coin_3 = 6000000000000m;

	public static int _15_ItemFlag_4 = 0;//15102
	public static decimal _15_ItemMultiple_4 = 0.5m;
	public static decimal _15_Item_Get_Coin_4 = 8000000000m;

	public static int _15_ItemFlag_5 = 0;//15103
	public static decimal _15_ItemMultiple_5 = 1.5m;
	public static decimal _15_Item_Get_Coin_5 = 800000000000m;

	//錬金術師レベルアップ
	public static int _16_ItemFlag_0 = 0;//16104
	public static decimal _16_ItemMultiple_0 = 5m;
	public static decimal _16_Item_Get_Coin_0 = 700000000m;

	public static int _16_ItemFlag_1 = 0;//16105
	public static decimal _16_ItemMultiple_1 = 15m;
	public static decimal _16_Item_Get_Coin_1 = 7000000000m;

	public static int _16_ItemFlag_2 = 0;//16106
	public static decimal _16_ItemMultiple_2 = 30m;
	public static decimal _16_Item_Get_Coin_2 = 70000000000m;

	public static int _16_ItemFlag_3 = 0;//16107
	public static decimal _16_ItemMultiple_3 = 50m;
	public static decimal _16_Item_Get_Coin_3 = 7000000000000m;

	public static int _16_ItemFlag_4 = 0;//16108
	public static decimal _16_ItemMultiple_4 = 0.5m;
	public static decimal _16_Item_Get_Coin_4 = 9000000000m;

	public static int _16_ItemFlag_5 = 0;//16109
	public static decimal _16_ItemMultiple_5 = 1.5m;
	public static decimal _16_Item_Get_Coin_5 = 900000000000m;

	//女神レベルアップ
	public static int _17_ItemFlag_0 = 0;//17110
	public static decimal _17_ItemMultiple_0 = 5m;
	public static decimal _17_Item_Get_Coin_0 = 800000000m;

	public static int _17_ItemFlag_1 = 0;//17111
	public static decimal _17_ItemMultiple_1 = 15m;
	public static decimal _17_Item_Get_Coin_1 = 8000000000m;

	public static int _17_ItemFlag_2 = 0;//17112
	public static decimal _17_ItemMultiple_2 = 30m;
	public static decimal _17_Item_Get_Coin_2 = 80000000000m;

	public static int _17_ItemFlag_3 = 0;//17113
	public static decimal _17_ItemMultiple_3 = 50m;
	public static decimal _17_Item_Get_Coin_3 = 8000000000000m;

	public static int _17_ItemFlag_4 = 0;//17114
	public static decimal _17_ItemMultiple_4 = 0.5m;
	public static decimal _17_Item_Get_Coin_4 = 10000000000m;

	public static int _17_ItemFlag_5 = 0;//17115
	public static decimal _17_ItemMultiple_5 = 1.5m;
	public static decimal _17_Item_Get_Coin_5 = 1000000000000m;

	public static bool privilege_flag_00 = false;//1分間コイン倍加
	public static bool privilege_flag_01 = false;//1秒ごとに敵を攻撃
	public static bool privilege_flag_02 = false;//スキルクールダウンリセット
	public static bool privilege_flag_03 = false;//フルアタック溜めMAX
	public static bool privilege_flag_04 = false;//スキル使用コストなし（120秒）
	public static bool privilege_flag_05 = false;//ガチャ絶対1%（120秒）
	/// <summary>
	/// Seconds already elapsed of privilege 4's 120-second run. It is static and reset to 0 only at
	/// the end of the run, so a nonzero value at Start means a run was cut short and is resumed
	/// from this count.
	/// </summary>
	public static int privilege_flag_05_0 = 0;
	/// <summary>
	/// Elapsed seconds of privilege 5's 120-second run, kept and resumed the same way as the
	/// counter above.
	/// </summary>
	public static int privilege_flag_05_1 = 0;

	//フルアタックレベル
	public static int fullattack_Level = 1;
	/// <summary>
	/// Value written into FullAttackModeSystem.full_attack_gage_bar, as an int, when privilege 3 is
	/// bought.
	/// </summary>
	public static float fullattack_ability = 1800.0f;

	//背景番号
	public static int background_number = 0;

	//オーディオ数値
	public static int audioselect_number = 0;

	//オフライン時間計測の基準時刻
	public static DateTime playTime_coin_get = DateTime.Now;

	//実態コルーチン配列
	public static IEnumerator [] StopCol = new IEnumerator [17];
	/// <summary>
	/// Stores one attack enumerator per summonable character. Index = character select minus 1, so
	/// index 0 is OnnaKisi and index 16 is Guradelieta. StartCoroutine and StopCoroutine are later
	/// given these exact objects, which is what lets a stop reach a run started elsewhere in this
	/// class.
	/// </summary>
	public void ColStop_Set()
	{
		StopCol [0] = _MainAttackMaster.OnnaKisi_Action_IE ();
		StopCol [1] = _MainAttackMaster.Boukensya_Action_IE ();
		StopCol [2] = _MainAttackMaster.Senshi_Action_IE ();
		StopCol [3] = _MainAttackMaster.Kakutouka_Action_IE ();
		StopCol [4] = _MainAttackMaster.Juujinzoku_Action_IE ();
		StopCol [5] = _MainAttackMaster.Majutushi_Action_IE ();
		StopCol [6] = _MainAttackMaster.Kenshi_Action_IE ();
		StopCol [7] = _MainAttackMaster.Ganman_Action_IE ();
		StopCol [8] = _MainAttackMaster.Samurai_Action_IE ();
		StopCol [9] = _MainAttackMaster.Asashin_Action_IE ();
		StopCol [10] = _MainAttackMaster.Renkinjutushi_Action_IE ();
		StopCol [11] = _MainAttackMaster.Megami_Action_IE ();
		StopCol [12] = _MainAttackMaster.Bisutoteima_Action_IE ();
		StopCol [13] = _MainAttackMaster.Kaizoku_Action_IE ();
		StopCol [14] = _MainAttackMaster.Nekuromansa_Action_IE ();
		StopCol [15] = _MainAttackMaster.Purisuto_Action_IE ();
		StopCol [16] = _MainAttackMaster.Guradelieta_Action_IE ();
	}
    /// <summary>
    /// Restarts the stored attack enumerator of every character whose level is nonzero. MaouMusume
    /// has no entry here.
    /// </summary>
    public void ColStart()
    {
		int[] LevelReturn = new int[] {
		OnnaKisi_Level, Boukensya_Level, Senshi_Level, Kakutouka_Level, Juujinzoku_Level,
						Majutushi_Level, Kenshi_Level, Ganman_Level, Samurai_Level, Asashin_Level,
						Renkinjutushi_Level, Megami_Level, Bisutoteima_Level, Kaizoku_Level, Nekuromansa_Level,
						Purisuto_Level, Guradelieta_Level };
		// LevelReturn lists the levels in StopCol order, so entry i decides whether StopCol[i]
		// runs.
		for (int i = 0; i< LevelReturn.Length; i++)
        {
			if (LevelReturn[i]!=0)
            {
				StartCoroutine(StopCol[i]);
			}
		
		}
    }
    /// <summary>
    /// Stops the stored run of every character with a nonzero level. Because the same enumerator
    /// objects are passed, it stops the runs begun by ColStart or LevelUpCharActive_Zero.
    /// </summary>
    public void ColStop()
	{
		int[] LevelReturn = new int[] {
		OnnaKisi_Level, Boukensya_Level, Senshi_Level, Kakutouka_Level, Juujinzoku_Level,
						Majutushi_Level, Kenshi_Level, Ganman_Level, Samurai_Level, Asashin_Level,
						Renkinjutushi_Level, Megami_Level, Bisutoteima_Level, Kaizoku_Level, Nekuromansa_Level,
						Purisuto_Level, Guradelieta_Level };
		for (int i = 0; i < LevelReturn.Length; i++)
		{
			if (LevelReturn[i] != 0)
			{
				StopCoroutine(StopCol[i]);
			}

		}
	}

	/// <summary>
	/// Checks the keyboard each frame. Pressing P stops the coroutine started by name
	/// CoinGet_Active_IE on this component, and releasing P starts it again by that name. L stops
	/// every coroutine this component runs, including PlayJikan, the plus-button timers and any
	/// privilege in progress.
	/// </summary>
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.P))
		{
			StopCoroutine("CoinGet_Active_IE");
		}
		if (Input.GetKeyUp(KeyCode.P))
		{
			StartCoroutine("CoinGet_Active_IE");
		}
		if (Input.GetKeyDown(KeyCode.L))
		{
			StopAllCoroutines();
		}
	}

	void Awake()
	{
		// Vertical sync is turned off so that the 30 frames-per-second target set next is honoured
		// instead of the display refresh rate.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 30;
		// Keeps the screen from dimming or locking while the game is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Done in Awake so StopCol is filled before Start, and before any button handler, passes
		// its entries to StartCoroutine.
		ColStop_Set();
		DOTween.Init();
	}

	/// <summary>
	/// Rebuilds the whole view from the static values, which may already hold loaded progress. It
	/// then summons characters, applies the offline reward and resets the privileges. Each Text,
	/// array element and GameObject written here must be assigned in the scene, or the first
	/// missing one throws and the rest of Start does not run.
	/// </summary>
	void Start () 
	{
		//魔王娘レベルデータリセット
		MaouMusume_Level_Text.text = MaouMusume_Level.ToString ();
		MaouMusume_Attack_Text.text = TextAllPreview.TextSplit (MaouMusume_Attack);
		MaouMusume_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (MaouMusume_LevelUp_Coin);
		//女騎士レベルデータリセット
		OnnaKisi_Level_Text.text = OnnaKisi_Level.ToString ();
		OnnaKisi_Attack_Text.text = TextAllPreview.TextSplit (OnnaKisi_Attack);
		OnnaKisi_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (OnnaKisi_LevelUp_Coin);
		//冒険者レベルデータリセット
		Boukensya_Level_Text.text = Boukensya_Level.ToString ();
		Boukensya_Attack_Text.text = TextAllPreview.TextSplit (Boukensya_Attack);
		Boukensya_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Boukensya_LevelUp_Coin);
		//戦士レベルデータリセット
		Senshi_Level_Text.text = Senshi_Level.ToString ();
		Senshi_Attack_Text.text = TextAllPreview.TextSplit (Senshi_Attack);
		Senshi_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Senshi_LevelUp_Coin);

		//拳闘家レベルデータリセット
		Kakutouka_Level_Text.text = Kakutouka_Level.ToString ();
		Kakutouka_Attack_Text.text = TextAllPreview.TextSplit (Kakutouka_Attack);
		Kakutouka_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Kakutouka_LevelUp_Coin);

		//獣人族レベルデータリセット
		Juujinzoku_Level_Text.text = Juujinzoku_Level.ToString ();
		Juujinzoku_Attack_Text.text = TextAllPreview.TextSplit (Juujinzoku_Attack);
		Juujinzoku_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Juujinzoku_LevelUp_Coin);

		//魔法使いレベルデータリセット
		Majutushi_Level_Text.text = Majutushi_Level.ToString ();
		Majutushi_Attack_Text.text = TextAllPreview.TextSplit (Majutushi_Attack);
		Majutushi_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Majutushi_LevelUp_Coin);

		//剣士レベルデータリセット
		Kenshi_Level_Text.text = Kenshi_Level.ToString ();
		Kenshi_Attack_Text.text = TextAllPreview.TextSplit (Kenshi_Attack);
		Kenshi_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Kenshi_LevelUp_Coin);

		//元万レベルデータリセット
		Ganman_Level_Text.text = Ganman_Level.ToString ();
		Ganman_Attack_Text.text = TextAllPreview.TextSplit (Ganman_Attack);
		Ganman_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Ganman_LevelUp_Coin);

		//武士レベルデータリセット
		Samurai_Level_Text.text = Samurai_Level.ToString ();
		Samurai_Attack_Text.text = TextAllPreview.TextSplit (Samurai_Attack);
		Samurai_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Samurai_LevelUp_Coin);

		//暗殺者レベルデータリセット
		Asashin_Level_Text.text = Asashin_Level.ToString ();
		Asashin_Attack_Text.text = TextAllPreview.TextSplit (Asashin_Attack);
		Asashin_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Asashin_LevelUp_Coin);

		//錬金術師レベルデータリセット
		Renkinjutushi_Level_Text.text = Renkinjutushi_Level.ToString ();
		Renkinjutushi_Attack_Text.text = TextAllPreview.TextSplit (Renkinjutushi_Attack);
		Renkinjutushi_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Renkinjutushi_LevelUp_Coin);

		//女神レベルデータリセット
		Megami_Level_Text.text = Megami_Level.ToString ();
		Megami_Attack_Text.text = TextAllPreview.TextSplit (Megami_Attack);
		Megami_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Megami_LevelUp_Coin);

		//ビストテイマーレベルデータリセット
		Bisutoteima_Level_Text.text = Bisutoteima_Level.ToString ();
		Bisutoteima_Attack_Text.text = TextAllPreview.TextSplit (Bisutoteima_Attack);
		Bisutoteima_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Bisutoteima_LevelUp_Coin);

		//海賊レベルデータリセット
		Kaizoku_Level_Text.text = Kaizoku_Level.ToString ();
		Kaizoku_Attack_Text.text = TextAllPreview.TextSplit (Kaizoku_Attack);
		Kaizoku_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Kaizoku_LevelUp_Coin);

		//ネクロマンサーレベルデータリセット
		Nekuromansa_Level_Text.text = Nekuromansa_Level.ToString ();
		Nekuromansa_Attack_Text.text = TextAllPreview.TextSplit (Nekuromansa_Attack);
		Nekuromansa_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Nekuromansa_LevelUp_Coin);

		//プリーストレベルデータリセット
		Purisuto_Level_Text.text = Purisuto_Level.ToString ();
		Purisuto_Attack_Text.text = TextAllPreview.TextSplit (Purisuto_Attack);
		Purisuto_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Purisuto_LevelUp_Coin);

		//グラディエーターレベルデータリセット
		Guradelieta_Level_Text.text = Guradelieta_Level.ToString ();
		Guradelieta_Attack_Text.text = TextAllPreview.TextSplit (Guradelieta_Attack);
		Guradelieta_LevelUp_Coin_Text.text = TextAllPreview.TextSplit (Guradelieta_LevelUp_Coin);

		//スキル強化テキストリセット
		//攻撃力アップ
		Skill_0_LevelUpMaster_Text [0].text = Skill_Level_0.ToString();
		// Label [1] takes the current multiple; for skills still at level 0 it is overwritten with
		// 0 further down.
		Skill_0_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_0);
		Skill_0_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_0);
		//魔王娘スキル強化
		Skill_1_LevelUpMaster_Text [0].text = Skill_Level_1.ToString();
		Skill_1_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_1);
		Skill_1_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_1);
		//女騎士スキル強化
		Skill_2_LevelUpMaster_Text [0].text = Skill_Level_2.ToString();
		Skill_2_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_2);
		Skill_2_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_2);
		//冒険者スキル強化
		Skill_3_LevelUpMaster_Text [0].text = Skill_Level_3.ToString();
		Skill_3_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_3);
		Skill_3_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_3);
		//戦士スキル強化
		Skill_4_LevelUpMaster_Text [0].text = Skill_Level_4.ToString();
		Skill_4_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_4);
		Skill_4_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_4);
		//拳闘家スキル強化
		Skill_5_LevelUpMaster_Text [0].text = Skill_Level_5.ToString();
		Skill_5_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_5);
		Skill_5_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_5);
		//獣人族スキル強化
		Skill_6_LevelUpMaster_Text [0].text = Skill_Level_6.ToString();
		Skill_6_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_6);
		Skill_6_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_6);
		//魔法使いスキル強化
		Skill_7_LevelUpMaster_Text [0].text = Skill_Level_7.ToString();
		Skill_7_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_7);
		Skill_7_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_7);
		//剣士スキル強化
		Skill_8_LevelUpMaster_Text [0].text = Skill_Level_8.ToString();
		Skill_8_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_8);
		Skill_8_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_8);
		//元万スキル強化
		Skill_9_LevelUpMaster_Text [0].text = Skill_Level_9.ToString();
		Skill_9_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_9);
		Skill_9_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_9);
		//武士・暗殺者スキル強化
		Skill_10_LevelUpMaster_Text [0].text = Skill_Level_10.ToString();
		Skill_10_LevelUpMaster_Text [1].text = TextAllPreview.TextSplit(SkillMultiple_10);
		Skill_10_LevelUpMaster_Text [2].text = TextAllPreview.TextSplit(Skill_LevelUp_Coin_10);

		//スキルレベル0だったときのテキスト強制リセット
		LevelTextSet_Zero (ref Skill_Level_0, ref Skill_0_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_1, ref Skill_1_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_2, ref Skill_2_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_3, ref Skill_3_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_4, ref Skill_4_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_5, ref Skill_5_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_6, ref Skill_6_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_7, ref Skill_7_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_8, ref Skill_8_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_9, ref Skill_9_LevelUpMaster_Text [1]);
		LevelTextSet_Zero (ref Skill_Level_10, ref Skill_10_LevelUpMaster_Text [1]);

		//アイテム購入方法保管テキストリセット
		//攻撃力アップ
		ItemCoinSet_Zero (_0_ItemFlag_0, _0_Item_Get_Coin_0, 0);
		ItemCoinSet_Zero (_0_ItemFlag_1, _0_Item_Get_Coin_1, 1);
		ItemCoinSet_Zero (_0_ItemFlag_2, _0_Item_Get_Coin_2, 2);
		ItemCoinSet_Zero (_0_ItemFlag_3, _0_Item_Get_Coin_3, 3);
		ItemCoinSet_Zero (_0_ItemFlag_4, _0_Item_Get_Coin_4, 4);
		ItemCoinSet_Zero (_0_ItemFlag_5, _0_Item_Get_Coin_5, 5);
		//攻撃速度アップ
		ItemCoinSet_Zero (_1_ItemFlag_0, _1_Item_Get_Coin_0, 6);
		ItemCoinSet_Zero (_1_ItemFlag_1, _1_Item_Get_Coin_1, 7);
		ItemCoinSet_Zero (_1_ItemFlag_2, _1_Item_Get_Coin_2, 8);
		ItemCoinSet_Zero (_1_ItemFlag_3, _1_Item_Get_Coin_3, 9);
		ItemCoinSet_Zero (_1_ItemFlag_4, _1_Item_Get_Coin_4, 10);
		ItemCoinSet_Zero (_1_ItemFlag_5, _1_Item_Get_Coin_5, 11);
		//ドロップ報酬ガードアップ
		ItemCoinSet_Zero (_2_ItemFlag_0, _2_Item_Get_Coin_0, 12);
		ItemCoinSet_Zero (_2_ItemFlag_1, _2_Item_Get_Coin_1, 13);
		ItemCoinSet_Zero (_2_ItemFlag_2, _2_Item_Get_Coin_2, 14);
		ItemCoinSet_Zero (_2_ItemFlag_3, _2_Item_Get_Coin_3, 15);
		ItemCoinSet_Zero (_2_ItemFlag_4, _2_Item_Get_Coin_4, 16);
		ItemCoinSet_Zero (_2_ItemFlag_5, _2_Item_Get_Coin_5, 17);
		//ドロップ報酬取得アップ
		ItemCoinSet_Zero (_3_ItemFlag_0, _3_Item_Get_Coin_0, 18);
		ItemCoinSet_Zero (_3_ItemFlag_1, _3_Item_Get_Coin_1, 19);
		ItemCoinSet_Zero (_3_ItemFlag_2, _3_Item_Get_Coin_2, 20);
		ItemCoinSet_Zero (_3_ItemFlag_3, _3_Item_Get_Coin_3, 21);
		ItemCoinSet_Zero (_3_ItemFlag_4, _3_Item_Get_Coin_4, 22);
		ItemCoinSet_Zero (_3_ItemFlag_5, _3_Item_Get_Coin_5, 23);
		//魔王娘レベルアップ
		ItemCoinSet_Zero (_4_ItemFlag_0, _4_Item_Get_Coin_0, 24);
		ItemCoinSet_Zero (_4_ItemFlag_1, _4_Item_Get_Coin_1, 25);
		ItemCoinSet_Zero (_4_ItemFlag_2, _4_Item_Get_Coin_2, 26);
		ItemCoinSet_Zero (_4_ItemFlag_3, _4_Item_Get_Coin_3, 27);
		ItemCoinSet_Zero (_4_ItemFlag_4, _4_Item_Get_Coin_4, 28);
		ItemCoinSet_Zero (_4_ItemFlag_5, _4_Item_Get_Coin_5, 29);
		//女騎士レベルアップ
		ItemCoinSet_Zero (_5_ItemFlag_0, _5_Item_Get_Coin_0, 30);
		ItemCoinSet_Zero (_5_ItemFlag_1, _5_Item_Get_Coin_1, 31);
		ItemCoinSet_Zero (_5_ItemFlag_2, _5_Item_Get_Coin_2, 32);
		ItemCoinSet_Zero (_5_ItemFlag_3, _5_Item_Get_Coin_3, 33);
		ItemCoinSet_Zero (_5_ItemFlag_4, _5_Item_Get_Coin_4, 34);
		ItemCoinSet_Zero (_5_ItemFlag_5, _5_Item_Get_Coin_5, 35);
		//冒険者レベルアップ
		ItemCoinSet_Zero (_6_ItemFlag_0, _6_Item_Get_Coin_0, 36);
		ItemCoinSet_Zero (_6_ItemFlag_1, _6_Item_Get_Coin_1, 37);
		ItemCoinSet_Zero (_6_ItemFlag_2, _6_Item_Get_Coin_2, 38);
		ItemCoinSet_Zero (_6_ItemFlag_3, _6_Item_Get_Coin_3, 39);
		ItemCoinSet_Zero (_6_ItemFlag_4, _6_Item_Get_Coin_4, 40);
		ItemCoinSet_Zero (_6_ItemFlag_5, _6_Item_Get_Coin_5, 41);
		//戦士レベルアップ
		ItemCoinSet_Zero (_7_ItemFlag_0, _7_Item_Get_Coin_0, 42);
		ItemCoinSet_Zero (_7_ItemFlag_1, _7_Item_Get_Coin_1, 43);
		ItemCoinSet_Zero (_7_ItemFlag_2, _7_Item_Get_Coin_2, 44);
		ItemCoinSet_Zero (_7_ItemFlag_3, _7_Item_Get_Coin_3, 45);
		ItemCoinSet_Zero (_7_ItemFlag_4, _7_Item_Get_Coin_4, 46);
		ItemCoinSet_Zero (_7_ItemFlag_5, _7_Item_Get_Coin_5, 47);
		//拳闘家レベルアップ
		ItemCoinSet_Zero (_8_ItemFlag_0, _8_Item_Get_Coin_0, 48);
		ItemCoinSet_Zero (_8_ItemFlag_1, _8_Item_Get_Coin_1, 49);
		ItemCoinSet_Zero (_8_ItemFlag_2, _8_Item_Get_Coin_2, 50);
		ItemCoinSet_Zero (_8_ItemFlag_3, _8_Item_Get_Coin_3, 51);
		ItemCoinSet_Zero (_8_ItemFlag_4, _8_Item_Get_Coin_4, 52);
		ItemCoinSet_Zero (_8_ItemFlag_5, _8_Item_Get_Coin_5, 53);
		//獣人族レベルアップ
		ItemCoinSet_Zero (_9_ItemFlag_0, _9_Item_Get_Coin_0, 54);
		ItemCoinSet_Zero (_9_ItemFlag_1, _9_Item_Get_Coin_1, 55);
		ItemCoinSet_Zero (_9_ItemFlag_2, _9_Item_Get_Coin_2, 56);
		ItemCoinSet_Zero (_9_ItemFlag_3, _9_Item_Get_Coin_3, 57);
		ItemCoinSet_Zero (_9_ItemFlag_4, _9_Item_Get_Coin_4, 58);
		ItemCoinSet_Zero (_9_ItemFlag_5, _9_Item_Get_Coin_5, 59);
		//魔法使いレベルアップ
		ItemCoinSet_Zero (_10_ItemFlag_0, _10_Item_Get_Coin_0, 60);
		ItemCoinSet_Zero (_10_ItemFlag_1, _10_Item_Get_Coin_1, 61);
		ItemCoinSet_Zero (_10_ItemFlag_2, _10_Item_Get_Coin_2, 62);
		ItemCoinSet_Zero (_10_ItemFlag_3, _10_Item_Get_Coin_3, 63);
		ItemCoinSet_Zero (_10_ItemFlag_4, _10_Item_Get_Coin_4, 64);
		ItemCoinSet_Zero (_10_ItemFlag_5, _10_Item_Get_Coin_5, 65);
		//剣士レベルアップ
		ItemCoinSet_Zero (_11_ItemFlag_0, _11_Item_Get_Coin_0, 66);
		ItemCoinSet_Zero (_11_ItemFlag_1, _11_Item_Get_Coin_1, 67);
		ItemCoinSet_Zero (_11_ItemFlag_2, _11_Item_Get_Coin_2, 68);
		ItemCoinSet_Zero (_11_ItemFlag_3, _11_Item_Get_Coin_3, 69);
		ItemCoinSet_Zero (_11_ItemFlag_4, _11_Item_Get_Coin_4, 70);
		ItemCoinSet_Zero (_11_ItemFlag_5, _11_Item_Get_Coin_5, 71);
		//元万レベルアップ
		ItemCoinSet_Zero (_12_ItemFlag_0, _12_Item_Get_Coin_0, 72);
		ItemCoinSet_Zero (_12_ItemFlag_1, _12_Item_Get_Coin_1, 73);
		ItemCoinSet_Zero (_12_ItemFlag_2, _12_Item_Get_Coin_2, 74);
		ItemCoinSet_Zero (_12_ItemFlag_3, _12_Item_Get_Coin_3, 75);
		ItemCoinSet_Zero (_12_ItemFlag_4, _12_Item_Get_Coin_4, 76);
		ItemCoinSet_Zero (_12_ItemFlag_5, _12_Item_Get_Coin_5, 77);
		//武士レベルアップ
		ItemCoinSet_Zero (_13_ItemFlag_0, _13_Item_Get_Coin_0, 78);
		ItemCoinSet_Zero (_13_ItemFlag_1, _13_Item_Get_Coin_1, 79);
		ItemCoinSet_Zero (_13_ItemFlag_2, _13_Item_Get_Coin_2, 80);
		ItemCoinSet_Zero (_13_ItemFlag_3, _13_Item_Get_Coin_3, 81);
		ItemCoinSet_Zero (_13_ItemFlag_4, _13_Item_Get_Coin_4, 82);
		ItemCoinSet_Zero (_13_ItemFlag_5, _13_Item_Get_Coin_5, 83);
		//暗殺者レベルアップ
		ItemCoinSet_Zero (_14_ItemFlag_0, _14_Item_Get_Coin_0, 84);
		ItemCoinSet_Zero (_14_ItemFlag_1, _14_Item_Get_Coin_1, 85);
		ItemCoinSet_Zero (_14_ItemFlag_2, _14_Item_Get_Coin_2, 86);
		ItemCoinSet_Zero (_14_ItemFlag_3, _14_Item_Get_Coin_3, 87);
		ItemCoinSet_Zero (_14_ItemFlag_4, _14_Item_Get_Coin_4, 88);
		ItemCoinSet_Zero (_14_ItemFlag_5, _14_Item_Get_Coin_5, 89);
		//錬金術師レベルアップ
		ItemCoinSet_Zero (_15_ItemFlag_0, _15_Item_Get_Coin_0, 90);
		ItemCoinSet_Zero (_15_ItemFlag_1, _15_Item_Get_Coin_1, 91);
		ItemCoinSet_Zero (_15_ItemFlag_2, _15_Item_Get_Coin_2, 92);
		ItemCoinSet_Zero (_15_ItemFlag_3, _15_Item_Get_Coin_3, 93);
		ItemCoinSet_Zero (_15_ItemFlag_4, _15_Item_Get_Coin_4, 94);
		ItemCoinSet_Zero (_15_ItemFlag_5, _15_Item_Get_Coin_5, 95);
		//女神レベルアップ
		ItemCoinSet_Zero (_16_ItemFlag_0, _16_Item_Get_Coin_0, 96);
		ItemCoinSet_Zero (_16_ItemFlag_1, _16_Item_Get_Coin_1, 97);
		ItemCoinSet_Zero (_16_ItemFlag_2, _16_Item_Get_Coin_2, 98);
		ItemCoinSet_Zero (_16_ItemFlag_3, _16_Item_Get_Coin_3, 99);
		ItemCoinSet_Zero (_16_ItemFlag_4, _16_Item_Get_Coin_4, 100);
		ItemCoinSet_Zero (_16_ItemFlag_5, _16_Item_Get_Coin_5, 101);
		//ビストテイマーレベルアップ
		ItemCoinSet_Zero (_17_ItemFlag_0, _17_Item_Get_Coin_0, 102);
		ItemCoinSet_Zero (_17_ItemFlag_1, _17_Item_Get_Coin_1, 103);
		ItemCoinSet_Zero (_17_ItemFlag_2, _17_Item_Get_Coin_2, 104);
		ItemCoinSet_Zero (_17_ItemFlag_3, _17_Item_Get_Coin_3, 105);
		ItemCoinSet_Zero (_17_ItemFlag_4, _17_Item_Get_Coin_4, 106);
		ItemCoinSet_Zero (_17_ItemFlag_5, _17_Item_Get_Coin_5, 107);
		//トロフィーテキストリセット
		for (int value = 0; value < 5; value++) {
			//トロフィーポップアップセット
			TrophyGet_Text [0 + value].text = TextAllPreview.TextSplit (TrophyStatus [0 + value]) + " 回タップした";
			// One pass fills tier value of all eight categories: label category × 5 + value gets
			// threshold TrophyStatus[category × 5 + value] plus a category suffix. For example,
			// value 3 in the boss category writes label 13 from 360.
			TrophyGet_Text [5 + value].text = TextAllPreview.TextSplit (TrophyStatus [5 + value]) + " 匹モンスターを撃破";
			TrophyGet_Text [10 + value].text = TextAllPreview.TextSplit (TrophyStatus [10 + value]) + " 匹ボスを撃破";
			TrophyGet_Text [15 + value].text = TextAllPreview.TextSplit (TrophyStatus [15 + value]) + " 回宝箱を取得した";
			TrophyGet_Text [20 + value].text = TextAllPreview.TextSplit (TrophyStatus [20 + value]) + " 秒間ダメージ突破";
			TrophyGet_Text [25 + value].text = TextAllPreview.TextSplit (TrophyStatus [25 + value]) + " ステージ突破";
			TrophyGet_Text [30 + value].text = TextAllPreview.TextSplit (TrophyStatus [30 + value]) + " コンボ突破";
			TrophyGet_Text [35 + value].text = TextAllPreview.TextSplit (TrophyStatus [35 + value]) + " レベル全員で突破";
		}

		//解放キャラ召喚
		int [] Level = new int [] 
		{
			OnnaKisi_Level, Boukensya_Level, Senshi_Level, Kakutouka_Level, Juujinzoku_Level, Majutushi_Level, 
			Kenshi_Level, Ganman_Level, Samurai_Level, Asashin_Level, Renkinjutushi_Level, Megami_Level, Bisutoteima_Level, 
			Kaizoku_Level, Nekuromansa_Level, Purisuto_Level, Guradelieta_Level
		};
		// value 0 is OnnaKisi, passed as select 1, which LevelUpCharActive_Zero maps to
		// StopCol[0]. Any character already above level 0 gets its object and attack coroutine
		// started here.
		for (int value = 0; value < Level.Length; value++) {
			LevelUpCharActive_Zero (Level [value], value + 1);
		}

		//レベルMAXテキスト
		int [] Level_Get = new int [18]
		{
			MaouMusume_Level, OnnaKisi_Level, Boukensya_Level, Senshi_Level, Kakutouka_Level, Juujinzoku_Level, Majutushi_Level, 
			Kenshi_Level, Ganman_Level, Samurai_Level, Asashin_Level, Renkinjutushi_Level, Megami_Level, Bisutoteima_Level, 
			Kaizoku_Level, Nekuromansa_Level, Purisuto_Level, Guradelieta_Level
		};
		Text [] Level_Text = new Text [18]
		{
			MaouMusume_Level_Text, OnnaKisi_Level_Text, Boukensya_Level_Text, Senshi_Level_Text, Kakutouka_Level_Text, Juujinzoku_Level_Text, Majutushi_Level_Text, 
			Kenshi_Level_Text, Ganman_Level_Text, Samurai_Level_Text, Asashin_Level_Text, Renkinjutushi_Level_Text, Megami_Level_Text, Bisutoteima_Level_Text, 
			Kaizoku_Level_Text, Nekuromansa_Level_Text, Purisuto_Level_Text, Guradelieta_Level_Text
		};
		// Appends the MAX suffix to every character label, MaouMusume included, whose level equals
		// master_level_max_get.
		for (int value = 0; value < 18; value++) {
			if (Level_Get [value] == master_level_max_get) {
				Level_Text [value].text = Level_Text [value].text + "（MAX）";
			}
		}

		//スキルレベルMAXテキスト
		int [] Skill_Level_Get = new int []
		{
			Skill_Level_0, Skill_Level_1, Skill_Level_2, Skill_Level_3, Skill_Level_4, Skill_Level_5, 
			Skill_Level_6, Skill_Level_7, Skill_Level_8, Skill_Level_9, Skill_Level_10
		};
		Text [] Skill_LevelUpMaster_Text = new Text []
		{
			Skill_0_LevelUpMaster_Text [0], Skill_1_LevelUpMaster_Text [0], Skill_2_LevelUpMaster_Text [0], Skill_3_LevelUpMaster_Text [0], Skill_4_LevelUpMaster_Text [0], Skill_5_LevelUpMaster_Text [0], 
			Skill_6_LevelUpMaster_Text [0], Skill_7_LevelUpMaster_Text [0], Skill_8_LevelUpMaster_Text [0], Skill_9_LevelUpMaster_Text [0], Skill_10_LevelUpMaster_Text [0]
		};
		for (int value = 0; value < Skill_Level_Get.Length; value++) {
			// Same MAX marking for the eleven skill level labels at master_skill_level_max_get.
			if (Skill_Level_Get [value] == master_skill_level_max_get) {
				Skill_LevelUpMaster_Text [value].text = Skill_LevelUpMaster_Text [value].text + "（MAX）";
			}
		}
		// Twenty times the MaouMusume price, floored; with the starting price 220 this shows 4400.
		DiamondGetCoin_Text.text = TextAllPreview.TextSplit(Math.Floor(MaouMusume_LevelUp_Coin * 2m * 10m));
		Stage_Text.text = MainStatusMaster.stage.ToString ();

		//データ数値
		DateValueStatusSet();
		// DateValueStatusSet runs first so the level total and the highest coin balance are
		// current before DateValueTextSet writes them.
		DateValueTextSet ();

		//ゲームクリアマーク
		if (MainStatusMaster.stage >= 501m) {
			// Stage 501 and above shows the clear emblem. The emblem is never switched off here,
			// because Start only activates it.
			ClearGameEmblem.SetActive (true);
		}

		//プレイ時間カウント
		StartCoroutine(PlayJikan());

		//プレイ時間計算・オフライン中にコイン獲得

		DateTime playTime_update = DateTime.Now;
		// Seconds since playTime_coin_get, truncated to an int. A span under 300 seconds gives
		// nothing, and that includes a negative span when the clock moved back.
		int playTime_set = 0;
		TimeSpan playTime_span;
		try {
			//経過時間(TimeSpan型)
			playTime_span = playTime_update - playTime_coin_get;
			//秒単位の整数値で比較する
			playTime_set = (int)playTime_span.TotalSeconds;
			//5分以下では獲得しない
			if (playTime_set >= 300) {
				//最大2時間までしか獲得できない
				if(playTime_set > 7200)
                {
					// Time away counts up to two hours, so any span above 7200 seconds pays as
					// 7200.
					playTime_set = 7200;
                }
				// The second argument is whole seconds divided by 20 with the remainder dropped.
				// 1234 seconds gives 61 and the 7200 cap gives 360. The first argument is 10 ×
				// stage × the value MainAttackMaster.SkillAttack_10 returns.
				decimal coin_get = _CoinGetMaster.CoinGetMovie(10m * MainStatusMaster.stage * MainAttackMaster.SkillAttack_10(), playTime_set/20);
				PlayNoCoin_Obj.SetActive (true);
				PlayNoCoin_Text.text = "プレイ外で " + TextAllPreview.TextSplit (coin_get) + " コイン獲得";
				StartCoroutine(PlayNoCoin_IE());
			}
		} catch {
			// If any step of the calculation above throws, the reward is paid as for the full
			// 7200-second cap.
			playTime_set = 7200;
			decimal coin_get = _CoinGetMaster.CoinGetMovie(10m * MainStatusMaster.stage * MainAttackMaster.SkillAttack_10(), playTime_set / 20);
			PlayNoCoin_Obj.SetActive (true);
			PlayNoCoin_Text.text = "プレイ外で " + TextAllPreview.TextSplit(coin_get) + " コイン獲得";
			StartCoroutine(PlayNoCoin_IE());
		}

		//特権アイテムフラグ初期化
		privilege_flag_00 = false;
		// These flags are static, so without this reset a flag left true from an earlier run of
		// this scene would stay on without its coroutine.
		privilege_flag_01 = false;
		privilege_flag_02 = false;
		privilege_flag_03 = false;
		privilege_flag_04 = false;
		privilege_flag_05 = false;
		//時間減少処理
		if (privilege_flag_05_0 != 0)
        {
			// Resumes a cut-off privilege 4. Adding its price first lets the balance check in
			// DiamondSelect pass, and offsets the amount that DiamondDownSet receives there. The
			// while loop then continues from the saved counter, so a counter of 45 runs 75 more
			// seconds.
			DiamondGetMaster.diamond = DiamondGetMaster.diamond + 80;
			StartCoroutine(DiamondSelect(80, 4));
		}
		if (privilege_flag_05_1 != 0)
		{
			// Same resumption for privilege 5, using its price of 200.
			DiamondGetMaster.diamond = DiamondGetMaster.diamond + 200;
			StartCoroutine(DiamondSelect(200, 5));
		}
	}

	/// <summary>
	/// Leaves the popup up for five seconds, then tweens its vertical scale to zero over half a
	/// second and waits for the tween before deactivating it.
	/// </summary>
	IEnumerator PlayNoCoin_IE()
	{
		yield return new WaitForSeconds (5.0f);
		PlayNoCoin_Obj.transform.DOScaleY (0, 0.5f);
		yield return new WaitForSeconds (0.5f);
		PlayNoCoin_Obj.SetActive (false);
	}

	/// <summary>
	/// Raises one character by up to five levels through LevelUpMovie. Unlike the 1, 10 and 50
	/// handlers, this path checks no coin balance, spends no coins and plays no sound.
	/// </summary>
	public void LevelUp_5_Button(int select)
    {
		//5レベルアップ
		set_multiple = 5;

		// select 0 is MaouMusume and 1 to 17 follow the declaration order of the characters, the
		// same mapping Master_LevelUp uses.
		switch(select)
        {
			case 0:
				LevelUpMovie(ref MaouMusume_Level, ref MaouMusume_Attack, ref MaouMusume_LevelUp_Coin, ref MaouMusume_Level_Text, ref MaouMusume_Attack_Text, ref MaouMusume_LevelUp_Coin_Text, ref MaouMusume_Level_Plus, ref MaouMusume_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 1:
				LevelUpMovie(ref OnnaKisi_Level, ref OnnaKisi_Attack, ref OnnaKisi_LevelUp_Coin, ref OnnaKisi_Level_Text, ref OnnaKisi_Attack_Text, ref OnnaKisi_LevelUp_Coin_Text, ref OnnaKisi_Level_Plus, ref OnnaKisi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 2:
				LevelUpMovie(ref Boukensya_Level, ref Boukensya_Attack, ref Boukensya_LevelUp_Coin, ref Boukensya_Level_Text, ref Boukensya_Attack_Text, ref Boukensya_LevelUp_Coin_Text, ref Boukensya_Level_Plus, ref Boukensya_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 3:
				LevelUpMovie(ref Senshi_Level, ref Senshi_Attack, ref Senshi_LevelUp_Coin, ref Senshi_Level_Text, ref Senshi_Attack_Text, ref Senshi_LevelUp_Coin_Text, ref Senshi_Level_Plus, ref Senshi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 4:
				LevelUpMovie(ref Kakutouka_Level, ref Kakutouka_Attack, ref Kakutouka_LevelUp_Coin, ref Kakutouka_Level_Text, ref Kakutouka_Attack_Text, ref Kakutouka_LevelUp_Coin_Text, ref Kakutouka_Level_Plus, ref Kakutouka_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 5:
				LevelUpMovie(ref Juujinzoku_Level, ref Juujinzoku_Attack, ref Juujinzoku_LevelUp_Coin, ref Juujinzoku_Level_Text, ref Juujinzoku_Attack_Text, ref Juujinzoku_LevelUp_Coin_Text, ref Juujinzoku_Level_Plus, ref Juujinzoku_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 6:
				LevelUpMovie(ref Majutushi_Level, ref Majutushi_Attack, ref Majutushi_LevelUp_Coin, ref Majutushi_Level_Text, ref Majutushi_Attack_Text, ref Majutushi_LevelUp_Coin_Text, ref Majutushi_Level_Plus, ref Majutushi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 7:
				LevelUpMovie(ref Kenshi_Level, ref Kenshi_Attack, ref Kenshi_LevelUp_Coin, ref Kenshi_Level_Text, ref Kenshi_Attack_Text, ref Kenshi_LevelUp_Coin_Text, ref Kenshi_Level_Plus, ref Kenshi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 8:
				LevelUpMovie(ref Ganman_Level, ref Ganman_Attack, ref Ganman_LevelUp_Coin, ref Ganman_Level_Text, ref Ganman_Attack_Text, ref Ganman_LevelUp_Coin_Text, ref Ganman_Level_Plus, ref Ganman_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 9:
				LevelUpMovie(ref Samurai_Level, ref Samurai_Attack, ref Samurai_LevelUp_Coin, ref Samurai_Level_Text, ref Samurai_Attack_Text, ref Samurai_LevelUp_Coin_Text, ref Samurai_Level_Plus, ref Samurai_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 10:
				LevelUpMovie(ref Asashin_Level, ref Asashin_Attack, ref Asashin_LevelUp_Coin, ref Asashin_Level_Text, ref Asashin_Attack_Text, ref Asashin_LevelUp_Coin_Text, ref Asashin_Level_Plus, ref Asashin_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 11:
				LevelUpMovie(ref Renkinjutushi_Level, ref Renkinjutushi_Attack, ref Renkinjutushi_LevelUp_Coin, ref Renkinjutushi_Level_Text, ref Renkinjutushi_Attack_Text, ref Renkinjutushi_LevelUp_Coin_Text, ref Renkinjutushi_Level_Plus, ref Renkinjutushi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 12:
				LevelUpMovie(ref Megami_Level, ref Megami_Attack, ref Megami_LevelUp_Coin, ref Megami_Level_Text, ref Megami_Attack_Text, ref Megami_LevelUp_Coin_Text, ref Megami_Level_Plus, ref Megami_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 13:
				LevelUpMovie(ref Bisutoteima_Level, ref Bisutoteima_Attack, ref Bisutoteima_LevelUp_Coin, ref Bisutoteima_Level_Text, ref Bisutoteima_Attack_Text, ref Bisutoteima_LevelUp_Coin_Text, ref Bisutoteima_Level_Plus, ref Bisutoteima_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 14:
				LevelUpMovie(ref Kaizoku_Level, ref Kaizoku_Attack, ref Kaizoku_LevelUp_Coin, ref Kaizoku_Level_Text, ref Kaizoku_Attack_Text, ref Kaizoku_LevelUp_Coin_Text, ref Kaizoku_Level_Plus, ref Kaizoku_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 15:
				LevelUpMovie(ref Nekuromansa_Level, ref Nekuromansa_Attack, ref Nekuromansa_LevelUp_Coin, ref Nekuromansa_Level_Text, ref Nekuromansa_Attack_Text, ref Nekuromansa_LevelUp_Coin_Text, ref Nekuromansa_Level_Plus, ref Nekuromansa_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 16:
				LevelUpMovie(ref Purisuto_Level, ref Purisuto_Attack, ref Purisuto_LevelUp_Coin, ref Purisuto_Level_Text, ref Purisuto_Attack_Text, ref Purisuto_LevelUp_Coin_Text, ref Purisuto_Level_Plus, ref Purisuto_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			case 17:
				LevelUpMovie(ref Guradelieta_Level, ref Guradelieta_Attack, ref Guradelieta_LevelUp_Coin, ref Guradelieta_Level_Text, ref Guradelieta_Attack_Text, ref Guradelieta_LevelUp_Coin_Text, ref Guradelieta_Level_Plus, ref Guradelieta_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
		}
		// Recomputed after the switch because a MaouMusume level-up changes its price.
		DiamondGetCoin_Text.text = TextAllPreview.TextSplit(Math.Floor(MaouMusume_LevelUp_Coin * 2m * 10m));
		CharAllLevel();
	}

	/// <summary>
	/// Each step raises level and multiplies attack and price by the local rate, stopping at
	/// master_level_max_get for every character, MaouMusume included. The labels are written once
	/// after the loop. It neither hides nor re-times the +10 and +50 buttons.
	/// </summary>
	void LevelUpMovie(ref int level, ref decimal level_attack, ref decimal level_coin, ref Text level_t, ref Text level_attack_t, ref Text level_coin_t, ref GameObject[] level_plus_obj, ref Text [] level_plus_coin_t, decimal str_value, int select)
    {
		for (int i = 1; i <= set_multiple; i++) {
			// Checked before each step, so a character already at the cap leaves the loop at once
			// and only the labels are rewritten.
			if (level == master_level_max_get) {
				break;
			} else {
				// str_value is a by-value copy, so the drop to 1.05 lasts only for this call. It
				// is tested before the increment, so the step from 19 to 20 still uses 1.1.
				if (level >= 20) {
					str_value = 1.05m;
				}

				level = level + 1;
				// Both values are floored at every step, so rounding builds up step by step. A
				// price of 1000 at level 20 becomes 1050 after one step.
				level_attack = Math.Floor(level_attack * str_value);
				level_coin = Math.Floor(level_coin * str_value);

				_MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
				// Summons the character the first time its level is 1 or more. Later calls do
				// nothing because char_active_flag is already set.
				LevelUpCharActive_Zero(level, select);
			}
		}

		level_t.text = level.ToString ();
		level_attack_t.text = TextAllPreview.TextSplit (Math.Floor(level_attack));
		level_coin_t.text = TextAllPreview.TextSplit (Math.Floor(level_coin));

		if (level == master_level_max_get) {
			level_t.text = level_t.text + "（MAX）";
		}
	}
	/// <summary>
	/// Buys up to one level for the character at index select, then refreshes the level total and
	/// plays sound effect 4. The handlers for 10 and 50 differ only in set_multiple.
	/// </summary>
	public void LevelUp_1_Button (int select) {
		//1レベルアップ
		set_multiple = 1;
		Master_LevelUp(select);
		CharAllLevel();
		MasterAudioSet.AudioSelectSystemGet_SE(4);
	}

	public void LevelUp_10_Button (int select) {
		//10レベルアップ
		set_multiple = 10;
		Master_LevelUp(select);
		CharAllLevel();
		MasterAudioSet.AudioSelectSystemGet_SE(4);
	}

	public void LevelUp_50_Button (int select) {
		//50レベルアップ
		set_multiple = 50;
		Master_LevelUp(select);
		CharAllLevel();
		MasterAudioSet.AudioSelectSystemGet_SE(4);
	}

	//レベルアップ集まとめ
	void Master_LevelUp(int select)
	{
		// Passes the static fields of the chosen character by ref, so CharLevelUp's changes land
		// directly in the shared values. A select outside 0 to 17 matches no case and changes
		// nothing.
		switch (select) {
			//魔王娘
			case 0:
				CharLevelUp (ref MaouMusume_Level, ref MaouMusume_Attack, ref MaouMusume_LevelUp_Coin, ref MaouMusume_Level_Text, ref MaouMusume_Attack_Text, ref MaouMusume_LevelUp_Coin_Text, ref MaouMusume_Level_Plus, ref MaouMusume_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//女騎士
			case 1:
				CharLevelUp (ref OnnaKisi_Level, ref OnnaKisi_Attack, ref OnnaKisi_LevelUp_Coin, ref OnnaKisi_Level_Text, ref OnnaKisi_Attack_Text, ref OnnaKisi_LevelUp_Coin_Text, ref OnnaKisi_Level_Plus, ref OnnaKisi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//冒険者
			case 2:
				CharLevelUp (ref Boukensya_Level, ref Boukensya_Attack, ref Boukensya_LevelUp_Coin, ref Boukensya_Level_Text, ref Boukensya_Attack_Text, ref Boukensya_LevelUp_Coin_Text, ref Boukensya_Level_Plus, ref Boukensya_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//戦士
			case 3:
				CharLevelUp (ref Senshi_Level, ref Senshi_Attack, ref Senshi_LevelUp_Coin, ref Senshi_Level_Text, ref Senshi_Attack_Text, ref Senshi_LevelUp_Coin_Text, ref Senshi_Level_Plus, ref Senshi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//拳闘家
			case 4:
				CharLevelUp (ref Kakutouka_Level, ref Kakutouka_Attack, ref Kakutouka_LevelUp_Coin, ref Kakutouka_Level_Text, ref Kakutouka_Attack_Text, ref Kakutouka_LevelUp_Coin_Text, ref Kakutouka_Level_Plus, ref Kakutouka_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//獣人族
			case 5:
				CharLevelUp (ref Juujinzoku_Level, ref Juujinzoku_Attack, ref Juujinzoku_LevelUp_Coin, ref Juujinzoku_Level_Text, ref Juujinzoku_Attack_Text, ref Juujinzoku_LevelUp_Coin_Text, ref Juujinzoku_Level_Plus, ref Juujinzoku_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//魔法使い
			case 6:
				CharLevelUp (ref Majutushi_Level, ref Majutushi_Attack, ref Majutushi_LevelUp_Coin, ref Majutushi_Level_Text, ref Majutushi_Attack_Text, ref Majutushi_LevelUp_Coin_Text, ref Majutushi_Level_Plus, ref Majutushi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//剣士
			case 7:
				CharLevelUp (ref Kenshi_Level, ref Kenshi_Attack, ref Kenshi_LevelUp_Coin, ref Kenshi_Level_Text, ref Kenshi_Attack_Text, ref Kenshi_LevelUp_Coin_Text, ref Kenshi_Level_Plus, ref Kenshi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//元万
			case 8:
				CharLevelUp (ref Ganman_Level, ref Ganman_Attack, ref Ganman_LevelUp_Coin, ref Ganman_Level_Text, ref Ganman_Attack_Text, ref Ganman_LevelUp_Coin_Text, ref Ganman_Level_Plus, ref Ganman_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//武士
			case 9:
				CharLevelUp (ref Samurai_Level, ref Samurai_Attack, ref Samurai_LevelUp_Coin, ref Samurai_Level_Text, ref Samurai_Attack_Text, ref Samurai_LevelUp_Coin_Text, ref Samurai_Level_Plus, ref Samurai_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//暗殺者
			case 10:
				CharLevelUp (ref Asashin_Level, ref Asashin_Attack, ref Asashin_LevelUp_Coin, ref Asashin_Level_Text, ref Asashin_Attack_Text, ref Asashin_LevelUp_Coin_Text, ref Asashin_Level_Plus, ref Asashin_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//錬金術師
			case 11:
				CharLevelUp (ref Renkinjutushi_Level, ref Renkinjutushi_Attack, ref Renkinjutushi_LevelUp_Coin, ref Renkinjutushi_Level_Text, ref Renkinjutushi_Attack_Text, ref Renkinjutushi_LevelUp_Coin_Text, ref Renkinjutushi_Level_Plus, ref Renkinjutushi_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//女神
			case 12:
				CharLevelUp (ref Megami_Level, ref Megami_Attack, ref Megami_LevelUp_Coin, ref Megami_Level_Text, ref Megami_Attack_Text, ref Megami_LevelUp_Coin_Text, ref Megami_Level_Plus, ref Megami_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//ビスト
			case 13:
				CharLevelUp (ref Bisutoteima_Level, ref Bisutoteima_Attack, ref Bisutoteima_LevelUp_Coin, ref Bisutoteima_Level_Text, ref Bisutoteima_Attack_Text, ref Bisutoteima_LevelUp_Coin_Text, ref Bisutoteima_Level_Plus, ref Bisutoteima_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//海賊
			case 14:
				CharLevelUp (ref Kaizoku_Level, ref Kaizoku_Attack, ref Kaizoku_LevelUp_Coin, ref Kaizoku_Level_Text, ref Kaizoku_Attack_Text, ref Kaizoku_LevelUp_Coin_Text, ref Kaizoku_Level_Plus, ref Kaizoku_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//ネクロ
			case 15:
				CharLevelUp (ref Nekuromansa_Level, ref Nekuromansa_Attack, ref Nekuromansa_LevelUp_Coin, ref Nekuromansa_Level_Text, ref Nekuromansa_Attack_Text, ref Nekuromansa_LevelUp_Coin_Text, ref Nekuromansa_Level_Plus, ref Nekuromansa_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//プリースト
			case 16:
				CharLevelUp (ref Purisuto_Level, ref Purisuto_Attack, ref Purisuto_LevelUp_Coin, ref Purisuto_Level_Text, ref Purisuto_Attack_Text, ref Purisuto_LevelUp_Coin_Text, ref Purisuto_Level_Plus, ref Purisuto_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
			//グラディエーター
			case 17:
				CharLevelUp (ref Guradelieta_Level, ref Guradelieta_Attack, ref Guradelieta_LevelUp_Coin, ref Guradelieta_Level_Text, ref Guradelieta_Attack_Text, ref Guradelieta_LevelUp_Coin_Text, ref Guradelieta_Level_Plus, ref Guradelieta_LevelUp_Coin_Plus_Text, strengthening_value, select);
				break;
		}
		// Refreshed here as well as after LevelUp_5_Button, since both paths can change
		// MaouMusume_LevelUp_Coin.
		DiamondGetCoin_Text.text = TextAllPreview.TextSplit(Math.Floor(MaouMusume_LevelUp_Coin * 2m * 10m));
	}
   
	//レベルアップコイン
	void CharLevelUp(ref int level, ref decimal level_attack, ref decimal level_coin, ref Text level_t, ref Text level_attack_t, ref Text level_coin_t, ref GameObject[] level_plus_obj, ref Text[] level_plus_coin_t, decimal str_value, int select)
	{
		// Tries set_multiple steps, but stops early at the cap or at the first step the coin
		// balance cannot cover. A 10-level request with coins for only three steps raises three
		// levels and charges those three prices one at a time.
		for (int i = 1; i <= set_multiple; i++) {
			if (select == 0) {
				// MaouMusume's cap in this loop is 1050. Every other character stops at
				// master_level_max_get.
				if (level == 1050) {
					break;
				}
			} else {
				if (level == master_level_max_get) {
					break;
				}
			}
			// The local rate changes for the rest of this call once the level is 20 or more at the
			// top of a step. Each new call starts again from strengthening_value.
			if (level >= 20) {
				str_value = 1.05m;
			}
			// Each step compares the balance with the current price, deducts it through
			// CoinDownSet and only then raises attack and price for the next level.
			if (CoinGetMaster.coin >= level_coin) {
				_CoinGetMaster.CoinDownSet(level_coin);
				level = level + 1;
				level_attack = Math.Floor(level_attack * str_value);
				level_coin = Math.Floor(level_coin * str_value);

				//ボタンアクティブ制御
				_MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
				// Button availability is re-evaluated after every purchase, so buttons reflect the
				// balance left after each charge.
				LevelUpCharActive_Zero(level, select);
			} else
				break;
		}

		//テキストをセット
		level_t.text = level.ToString ();
		level_attack_t.text = TextAllPreview.TextSplit (Math.Floor(level_attack));
		level_coin_t.text = TextAllPreview.TextSplit (Math.Floor(level_coin));

		// At the cap the MAX suffix is added and both plus buttons are hidden. The early return
		// keeps the projection coroutine from showing them again.
		if (select == 0) {
			if (level == 1050) {
				level_t.text = level_t.text + "（MAX）";
				level_plus_obj [0].SetActive (false);
				level_plus_obj [1].SetActive (false);
				return;
			}
		} else {
			if (level == master_level_max_get) {
				level_t.text = level_t.text + "（MAX）";
				level_plus_obj [0].SetActive (false);
				level_plus_obj [1].SetActive (false);
				return;
			}
		}

		// Passes by value the post-purchase level, the next price and the local rate; the
		// coroutine projects the cost of the next 10 and 50 levels from them.
		StartCoroutine(LevelUpPlusMenu_Active_IE(level, level_coin, level_plus_obj, level_plus_coin_t, str_value, select));
	}

	/// <summary>
	/// select 1 to 17 switches on that character's object and starts StopCol[select - 1]; select 0
	/// starts nothing but still marks its flag. The flag makes this happen once per instance, so
	/// calls from Start and from each level-up step are harmless repeats.
	/// </summary>
	void LevelUpCharActive_Zero(int level, int select)
	{
		//0だったときにキャラ召喚＋消えるコルーチン起動
		if (char_active_flag [select] == 0 && level >= 1) {
			switch (select) {
				case 1:
					_MainAttackMaster.OnnaKisi_Obj.SetActive (true);
					StartCoroutine (StopCol [0]);
					break;
				case 2:
					_MainAttackMaster.Boukensya_Obj.SetActive(true);
					StartCoroutine(StopCol[1]);
					break;
				case 3:
					_MainAttackMaster.Senshi_Obj.SetActive(true);
					StartCoroutine(StopCol[2]);
					break;
				case 4:
					_MainAttackMaster.Kakutouka_Obj.SetActive(true);
					StartCoroutine(StopCol[3]);
					break;
				case 5:
					_MainAttackMaster.Juujinzoku_Obj.SetActive(true);
					StartCoroutine(StopCol[4]);
					break;
				case 6:
					_MainAttackMaster.Majutushi_Obj.SetActive(true);
					StartCoroutine(StopCol[5]);
					break;
				case 7:
					_MainAttackMaster.Kenshi_Obj.SetActive(true);
					StartCoroutine(StopCol[6]);
					break;
				case 8:
					_MainAttackMaster.Ganman_Obj.SetActive(true);
					StartCoroutine(StopCol[7]);
					break;
				case 9:
					_MainAttackMaster.Samurai_Obj.SetActive(true);
					StartCoroutine(StopCol[8]);
					break;
				case 10:
					_MainAttackMaster.Asashin_Obj.SetActive(true);
					StartCoroutine(StopCol[9]);
					break;
				case 11:
					_MainAttackMaster.Renkinjutushi_Obj.SetActive(true);
					StartCoroutine(StopCol[10]);
					break;
				case 12:
					_MainAttackMaster.Megami_Obj.SetActive(true);
					StartCoroutine(StopCol[11]);
					break;
				case 13:
					_MainAttackMaster.Bisutoteima_Obj.SetActive(true);
					StartCoroutine(StopCol[12]);
					break;
				case 14:
					_MainAttackMaster.Kaizoku_Obj.SetActive(true);
					StartCoroutine(StopCol[13]);
					break;
				case 15:
					_MainAttackMaster.Nekuromansa_Obj.SetActive(true);
					StartCoroutine(StopCol[14]);
					break;
				case 16:
					_MainAttackMaster.Purisuto_Obj.SetActive(true);
					StartCoroutine(StopCol[15]);
					break;
				case 17:
					_MainAttackMaster.Guradelieta_Obj.SetActive(true);
					StartCoroutine(StopCol[16]);
					break;
			}
			// Set even for select 0, which has no case above, so every select is handled at most
			// once.
			char_active_flag [select] = 1;
		}
	}

	/// <summary>
	/// Projects the summed price of the next ten and next fifty levels and shows each plus button
	/// only while the balance covers it. After two seconds it hides both, unless the character has
	/// levelled again since; in that case a newer run of this coroutine owns the buttons.
	/// </summary>
	IEnumerator LevelUpPlusMenu_Active_IE(int level, decimal level_coin, GameObject[] level_plus_obj, Text [] level_plus_coin_t, decimal str_value, int select)
	{
		//倍数アクティブ用処理開始
		int save_level= level;

		//コインプラスレベル10
		decimal save_coin = level_coin;
		decimal local_coin = level_coin;
		decimal local_coin_set = 0m; 
		// The first term is the next level's own price. Each later term is the previous one times
		// the rate, floored. From 220 at 1.1 the first three terms are 220, 242 and 266, already
		// 728. The rate is chosen from the level at entry and held for every term.
		for (int ten = 1; ten <= 10; ten++) {
			if (level >= 20) {
				str_value = 1.05m;
			}

			//コイン倍率
			if (ten != 1) {
				local_coin = Math.Floor(local_coin * str_value);
			}

			//１０回加算
			local_coin_set += local_coin;
		}
		//ボタン判定
		if (CoinGetMaster.coin >= local_coin_set) {
			//アクティブ
			level_plus_obj [0].SetActive (true);
			// The label shows the projected sum, floored, and is written only when the button is
			// shown.
			level_plus_coin_t [0].text = TextAllPreview.TextSplit (Math.Floor(local_coin_set));
		} else {
			//アクティブ
			level_plus_obj [0].SetActive (false);
		}

		//コインプラスレベル50
		local_coin = save_coin;
		// The fifty-level projection restarts from the saved next price, not from the tenth term
		// above.
		local_coin_set = 0m; 
		for (int ten = 1; ten <= 50; ten++) {
			if (level >= 20) {
				str_value = 1.05m;
			}

			//コイン倍率
			if (ten != 1) {
				local_coin = Math.Floor(local_coin * str_value);
			}

			//５０回加算
			local_coin_set += local_coin;
		}
		//ボタン判定
		if (CoinGetMaster.coin >= local_coin_set) {
			//アクティブ
			level_plus_obj [1].SetActive (true);
			level_plus_coin_t [1].text = TextAllPreview.TextSplit (Math.Floor(local_coin_set));
		} else {
			//アクティブ
			level_plus_obj [1].SetActive (false);
		}
		// Waits two seconds, then reads the character's current static level to see whether
		// another level-up has happened meanwhile.
		yield return new WaitForSeconds (2.0f);

		//レベル取得（ガード）
		int level_set = 0;
		// Maps select to the same character as Master_LevelUp. Any other value leaves level_set at
		// 0.
		switch (select) {
			//魔王娘
			case 0:
				level_set = MaouMusume_Level;
				break;
			//女騎士
			case 1:
				level_set = OnnaKisi_Level;
				break;
			//冒険者
			case 2:
				level_set = Boukensya_Level;
				break;
			//戦士
			case 3:
				level_set = Senshi_Level;
				break;
			//拳闘家
			case 4:
				level_set = Kakutouka_Level;
				break;
			//獣人族
			case 5:
				level_set = Juujinzoku_Level;
				break;
			//魔法使い
			case 6:
				level_set = Majutushi_Level;
				break;
			//剣士
			case 7:
				level_set = Kenshi_Level;
				break;
			//元万
			case 8:
				level_set = Ganman_Level;
				break;
			//武士
			case 9:
				level_set = Samurai_Level;
				break;
			//暗殺者
			case 10:
				level_set = Asashin_Level;
				break;
			//錬金術師
			case 11:
				level_set = Renkinjutushi_Level;
				break;
			//女神
			case 12:
				level_set = Megami_Level;
				break;
			//ビスト
			case 13:
				level_set = Bisutoteima_Level;
				break;
			//海賊
			case 14:
				level_set = Kaizoku_Level;
				break;
			//ネクロ
			case 15:
				level_set = Nekuromansa_Level;
				break;
			//プリースト
			case 16:
				level_set = Purisuto_Level;
				break;
			//グラディエーター
			case 17:
				level_set = Guradelieta_Level;
				break;
		}

		//アクティブ解除
		if (save_level == level_set) {
			//アクティブ
			level_plus_obj [0].SetActive (false);
			// Both buttons are hidden only when the level is unchanged since this coroutine
			// started. A later purchase's coroutine decides for itself.
			level_plus_obj [1].SetActive (false);
		}
	}

	/// <summary>
	/// Routes select 0 to 10 to the matching skill's static level, multiple, price and label array
	/// by ref; any other value does nothing.
	/// </summary>
	public void SkillLevelUp_Button(int select)
    {
		//キャラレベルアップ
		switch (select) {
			case 0:
				SkillLevelUpSetView(ref Skill_Level_0, ref SkillMultiple_0, ref Skill_LevelUp_Coin_0, ref Skill_0_LevelUpMaster_Text, select);
				break;
			case 1:
				SkillLevelUpSetView(ref Skill_Level_1, ref SkillMultiple_1, ref Skill_LevelUp_Coin_1, ref Skill_1_LevelUpMaster_Text, select);
				break;
			case 2:
				SkillLevelUpSetView(ref Skill_Level_2, ref SkillMultiple_2, ref Skill_LevelUp_Coin_2, ref Skill_2_LevelUpMaster_Text, select);
				break;
			case 3:
				SkillLevelUpSetView(ref Skill_Level_3, ref SkillMultiple_3, ref Skill_LevelUp_Coin_3, ref Skill_3_LevelUpMaster_Text, select);
				break;
			case 4:
				SkillLevelUpSetView(ref Skill_Level_4, ref SkillMultiple_4, ref Skill_LevelUp_Coin_4, ref Skill_4_LevelUpMaster_Text, select);
				break;
			case 5:
				SkillLevelUpSetView(ref Skill_Level_5, ref SkillMultiple_5, ref Skill_LevelUp_Coin_5, ref Skill_5_LevelUpMaster_Text, select);
				break;
			case 6:
				SkillLevelUpSetView(ref Skill_Level_6, ref SkillMultiple_6, ref Skill_LevelUp_Coin_6, ref Skill_6_LevelUpMaster_Text, select);
				break;
			case 7:
				SkillLevelUpSetView(ref Skill_Level_7, ref SkillMultiple_7, ref Skill_LevelUp_Coin_7, ref Skill_7_LevelUpMaster_Text, select);
				break;
			case 8:
				SkillLevelUpSetView(ref Skill_Level_8, ref SkillMultiple_8, ref Skill_LevelUp_Coin_8, ref Skill_8_LevelUpMaster_Text, select);
				break;
			case 9:
				SkillLevelUpSetView(ref Skill_Level_9, ref SkillMultiple_9, ref Skill_LevelUp_Coin_9, ref Skill_9_LevelUpMaster_Text, select);
				break;
			case 10:
				SkillLevelUpSetView(ref Skill_Level_10, ref SkillMultiple_10, ref Skill_LevelUp_Coin_10, ref Skill_10_LevelUpMaster_Text, select);
				break;
		}
	}

	/// <summary>
	/// Buys one level when the balance covers the price. It raises the multiple by the skill's
	/// fixed step and multiplies the price by 40. For example, skill 4 goes from multiple 70 and
	/// price 3000000 to 73 and 120000000. With too few coins nothing changes and no sound plays.
	/// </summary>
	void SkillLevelUpSetView(ref int level, ref decimal level_attack, ref decimal level_coin, ref Text [] skill_level_t, int select)
	{
		if (CoinGetMaster.coin >= level_coin) {
			_CoinGetMaster.CoinDownSet (level_coin);
			level = level + 1;
			// level has already been raised through the ref, so the static skill level read inside
			// SkillLevelUpStatusValueSet is the new value. That is how its level-1 check unlocks
			// the skill button on the first purchase.
			level_attack = Math.Floor(level_attack + SkillLevelUpStatusValueSet(select));
			// The price grows by ×40 per level and is floored.
			level_coin = Math.Floor(level_coin * 40m);

			//テキストをセット
			skill_level_t [0].text = level.ToString ();
			skill_level_t [1].text = TextAllPreview.TextSplit (level_attack);
			skill_level_t [2].text = TextAllPreview.TextSplit (level_coin);

			// The MAX suffix is appended when the new level equals master_skill_level_max_get.
			if (level == master_skill_level_max_get) {
				skill_level_t [0].text = skill_level_t [0].text + "（MAX）";
			}
			_MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
			MasterAudioSet.AudioSelectSystemGet_SE(4);

		}
	}

	//スキルレベルアップが行われたらスキルレベルに数値が代入される
	decimal SkillLevelUpStatusValueSet(int select)
	{
		// Returns the fixed amount added to a skill's multiple per level: 10 for most skills, 1
		// for skills 1 and 9, 3 for skill 4 and 5 for skill 5. Unknown values return 0.
		switch (select) {
			case 0:
				// Only skills 0 to 5 have an icon button to unlock, and each is unlocked on the
				// purchase that takes its level to 1.
				if (Skill_Level_0 == 1) {
					SkillIconButton [0].interactable = true;
				}
				return 10m;
			case 1:
				if (Skill_Level_1 == 1) {
					SkillIconButton [1].interactable = true;
				}
				return 1m;
			case 2:
				if (Skill_Level_2 == 1) {
					SkillIconButton [2].interactable = true;
				}
				return 10m;
			case 3:
				if (Skill_Level_3 == 1) {
					SkillIconButton [3].interactable = true;
				}
				return 10m;
			case 4:
				if (Skill_Level_4 == 1) {
					SkillIconButton [4].interactable = true;
				}
				return 3m;
			case 5:
				if (Skill_Level_5 == 1) {
					SkillIconButton [5].interactable = true;
				}
				return 5m;
			case 6:
				return 10m;
			case 7:
				return 10m;
			case 8:
				return 10m;
			case 9:
				return 1m;
			case 10:
				return 10m;
			default:
				return 0m;
		}
	}

	//項目ボタン動作
    public void ItemGet_Button(int select)
    {
		// select follows the group × 6 + slot numbering used for Item_Set_Coin_Text. For example,
		// select 20 buys group 3, slot 2.
		switch (select)
        {
			//攻撃力アップ
			case 0:
				ItemGetView(ref _0_ItemFlag_0, _0_Item_Get_Coin_0);
				break;
			case 1:
				ItemGetView(ref _0_ItemFlag_1, _0_Item_Get_Coin_1);
				break;
			case 2:
				ItemGetView(ref _0_ItemFlag_2, _0_Item_Get_Coin_2);
				break;
			case 3:
				ItemGetView(ref _0_ItemFlag_3, _0_Item_Get_Coin_3);
				break;
			case 4:
				ItemGetView(ref _0_ItemFlag_4, _0_Item_Get_Coin_4);
				break;
			case 5:
				ItemGetView(ref _0_ItemFlag_5, _0_Item_Get_Coin_5);
				break;
			//攻撃速度アップ
			case 6:
				ItemGetView(ref _1_ItemFlag_0, _1_Item_Get_Coin_0);
				break;
			case 7:
				ItemGetView(ref _1_ItemFlag_1, _1_Item_Get_Coin_1);
				break;
			case 8:
				ItemGetView(ref _1_ItemFlag_2, _1_Item_Get_Coin_2);
				break;
			case 9:
				ItemGetView(ref _1_ItemFlag_3, _1_Item_Get_Coin_3);
				break;
			case 10:
				ItemGetView(ref _1_ItemFlag_4, _1_Item_Get_Coin_4);
				break;
			case 11:
				ItemGetView(ref _1_ItemFlag_5, _1_Item_Get_Coin_5);
				break;
			//ドロップ報酬ガードアップ
			case 12:
				ItemGetView(ref _2_ItemFlag_0, _2_Item_Get_Coin_0);
				break;
			case 13:
				ItemGetView(ref _2_ItemFlag_1, _2_Item_Get_Coin_1);
				break;
			case 14:
				ItemGetView(ref _2_ItemFlag_2, _2_Item_Get_Coin_2);
				break;
			case 15:
				ItemGetView(ref _2_ItemFlag_3, _2_Item_Get_Coin_3);
				break;
			case 16:
				ItemGetView(ref _2_ItemFlag_4, _2_Item_Get_Coin_4);
				break;
			case 17:
				ItemGetView(ref _2_ItemFlag_5, _2_Item_Get_Coin_5);
				break;
			//ドロップ報酬取得アップ
			case 18:
				ItemGetView(ref _3_ItemFlag_0, _3_Item_Get_Coin_0);
				break;
			case 19:
				ItemGetView(ref _3_ItemFlag_1, _3_Item_Get_Coin_1);
				break;
			case 20:
				ItemGetView(ref _3_ItemFlag_2, _3_Item_Get_Coin_2);
				break;
			case 21:
				ItemGetView(ref _3_ItemFlag_3, _3_Item_Get_Coin_3);
				break;
			case 22:
				ItemGetView(ref _3_ItemFlag_4, _3_Item_Get_Coin_4);
				break;
			case 23:
				ItemGetView(ref _3_ItemFlag_5, _3_Item_Get_Coin_5);
				break;
			//魔王娘レベルアップ
			case 24:
				ItemGetView(ref _4_ItemFlag_0, _4_Item_Get_Coin_0);
				break;
			case 25:
				ItemGetView(ref _4_ItemFlag_1, _4_Item_Get_Coin_1);
				break;
			case 26:
				ItemGetView(ref _4_ItemFlag_2, _4_Item_Get_Coin_2);
				break;
			case 27:
				ItemGetView(ref _4_ItemFlag_3, _4_Item_Get_Coin_3);
				break;
			case 28:
				ItemGetView(ref _4_ItemFlag_4, _4_Item_Get_Coin_4);
				break;
			case 29:
				ItemGetView(ref _4_ItemFlag_5, _4_Item_Get_Coin_5);
				break;
			//女騎士レベルアップ
			case 30:
				ItemGetView(ref _5_ItemFlag_0, _5_Item_Get_Coin_0);
				break;
			case 31:
				ItemGetView(ref _5_ItemFlag_1, _5_Item_Get_Coin_1);
				break;
			case 32:
				ItemGetView(ref _5_ItemFlag_2, _5_Item_Get_Coin_2);
				break;
			case 33:
				ItemGetView(ref _5_ItemFlag_3, _5_Item_Get_Coin_3);
				break;
			case 34:
				ItemGetView(ref _5_ItemFlag_4, _5_Item_Get_Coin_4);
				break;
			case 35:
				ItemGetView(ref _5_ItemFlag_5, _5_Item_Get_Coin_5);
				break;
			//冒険者レベルアップ
			case 36:
				ItemGetView(ref _6_ItemFlag_0, _6_Item_Get_Coin_0);
				break;
			case 37:
				ItemGetView(ref _6_ItemFlag_1, _6_Item_Get_Coin_1);
				break;
			case 38:
				ItemGetView(ref _6_ItemFlag_2, _6_Item_Get_Coin_2);
				break;
			case 39:
				ItemGetView(ref _6_ItemFlag_3, _6_Item_Get_Coin_3);
				break;
			case 40:
				ItemGetView(ref _6_ItemFlag_4, _6_Item_Get_Coin_4);
				break;
			case 41:
				ItemGetView(ref _6_ItemFlag_5, _6_Item_Get_Coin_5);
				break;
			//戦士レベルアップ
			case 42:
				ItemGetView(ref _7_ItemFlag_0, _7_Item_Get_Coin_0);
				break;
			case 43:
				ItemGetView(ref _7_ItemFlag_1, _7_Item_Get_Coin_1);
				break;
			case 44:
				ItemGetView(ref _7_ItemFlag_2, _7_Item_Get_Coin_2);
				break;
			case 45:
				ItemGetView(ref _7_ItemFlag_3, _7_Item_Get_Coin_3);
				break;
			case 46:
				ItemGetView(ref _7_ItemFlag_4, _7_Item_Get_Coin_4);
				break;
			case 47:
				ItemGetView(ref _7_ItemFlag_5, _7_Item_Get_Coin_5);
				break;
			//拳闘家レベルアップ
			case 48:
				ItemGetView(ref _8_ItemFlag_0, _8_Item_Get_Coin_0);
				break;
			case 49:
				ItemGetView(ref _8_ItemFlag_1, _8_Item_Get_Coin_1);
				break;
			case 50:
				ItemGetView(ref _8_ItemFlag_2, _8_Item_Get_Coin_2);
				break;
			case 51:
				ItemGetView(ref _8_ItemFlag_3, _8_Item_Get_Coin_3);
				break;
			case 52:
				ItemGetView(ref _8_ItemFlag_4, _8_Item_Get_Coin_4);
				break;
			case 53:
				ItemGetView(ref _8_ItemFlag_5, _8_Item_Get_Coin_5);
				break;
			//獣人族レベルアップ
			case 54:
				ItemGetView(ref _9_ItemFlag_0, _9_Item_Get_Coin_0);
				break;
			case 55:
				ItemGetView(ref _9_ItemFlag_1, _9_Item_Get_Coin_1);
				break;
			case 56:
				ItemGetView(ref _9_ItemFlag_2, _9_Item_Get_Coin_2);
				break;
			case 57:
				ItemGetView(ref _9_ItemFlag_3, _9_Item_Get_Coin_3);
				break;
			case 58:
				ItemGetView(ref _9_ItemFlag_4, _9_Item_Get_Coin_4);
				break;
			case 59:
				ItemGetView(ref _9_ItemFlag_5, _9_Item_Get_Coin_5);
				break;
			//魔法使いレベルアップ
			case 60:
				ItemGetView(ref _10_ItemFlag_0, _10_Item_Get_Coin_0);
				break;
			case 61:
				ItemGetView(ref _10_ItemFlag_1, _10_Item_Get_Coin_1);
				break;
			case 62:
				ItemGetView(ref _10_ItemFlag_2, _10_Item_Get_Coin_2);
				break;
			case 63:
				ItemGetView(ref _10_ItemFlag_3, _10_Item_Get_Coin_3);
				break;
			case 64:
				ItemGetView(ref _10_ItemFlag_4, _10_Item_Get_Coin_4);
				break;
			case 65:
				ItemGetView(ref _10_ItemFlag_5, _10_Item_Get_Coin_5);
				break;
			//剣士レベルアップ
			case 66:
				ItemGetView(ref _11_ItemFlag_0, _11_Item_Get_Coin_0);
				break;
			case 67:
				ItemGetView(ref _11_ItemFlag_1, _11_Item_Get_Coin_1);
				break;
			case 68:
				ItemGetView(ref _11_ItemFlag_2, _11_Item_Get_Coin_2);
				break;
			case 69:
				ItemGetView(ref _11_ItemFlag_3, _11_Item_Get_Coin_3);
				break;
			case 70:
				ItemGetView(ref _11_ItemFlag_4, _11_Item_Get_Coin_4);
				break;
			case 71:
				ItemGetView(ref _11_ItemFlag_5, _11_Item_Get_Coin_5);
				break;
			//元万レベルアップ
			case 72:
				ItemGetView(ref _12_ItemFlag_0, _12_Item_Get_Coin_0);
				break;
			case 73:
				ItemGetView(ref _12_ItemFlag_1, _12_Item_Get_Coin_1);
				break;
			case 74:
				ItemGetView(ref _12_ItemFlag_2, _12_Item_Get_Coin_2);
				break;
			case 75:
				ItemGetView(ref _12_ItemFlag_3, _12_Item_Get_Coin_3);
				break;
			case 76:
				ItemGetView(ref _12_ItemFlag_4, _12_Item_Get_Coin_4);
				break;
			case 77:
				ItemGetView(ref _12_ItemFlag_5, _12_Item_Get_Coin_5);
				break;
			//武士レベルアップ
			case 78:
				ItemGetView(ref _13_ItemFlag_0, _13_Item_Get_Coin_0);
				break;
			case 79:
				ItemGetView(ref _13_ItemFlag_1, _13_Item_Get_Coin_1);
				break;
			case 80:
				ItemGetView(ref _13_ItemFlag_2, _13_Item_Get_Coin_2);
				break;
			case 81:
				ItemGetView(ref _13_ItemFlag_3, _13_Item_Get_Coin_3);
				break;
			case 82:
				ItemGetView(ref _13_ItemFlag_4, _13_Item_Get_Coin_4);
				break;
			case 83:
				ItemGetView(ref _13_ItemFlag_5, _13_Item_Get_Coin_5);
				break;
			//暗殺者レベルアップ
			case 84:
				ItemGetView(ref _14_ItemFlag_0, _14_Item_Get_Coin_0);
				break;
			case 85:
				ItemGetView(ref _14_ItemFlag_1, _14_Item_Get_Coin_1);
				break;
			case 86:
				ItemGetView(ref _14_ItemFlag_2, _14_Item_Get_Coin_2);
				break;
			case 87:
				ItemGetView(ref _14_ItemFlag_3, _14_Item_Get_Coin_3);
				break;
			case 88:
				ItemGetView(ref _14_ItemFlag_4, _14_Item_Get_Coin_4);
				break;
			case 89:
				ItemGetView(ref _14_ItemFlag_5, _14_Item_Get_Coin_5);
				break;
			//錬金術師レベルアップ
			case 90:
				ItemGetView(ref _15_ItemFlag_0, _15_Item_Get_Coin_0);
				break;
			case 91:
				ItemGetView(ref _15_ItemFlag_1, _15_Item_Get_Coin_1);
				break;
			case 92:
				ItemGetView(ref _15_ItemFlag_2, _15_Item_Get_Coin_2);
				break;
			case 93:
				ItemGetView(ref _15_ItemFlag_3, _15_Item_Get_Coin_3);
				break;
			case 94:
				ItemGetView(ref _15_ItemFlag_4, _15_Item_Get_Coin_4);
				break;
			case 95:
				ItemGetView(ref _15_ItemFlag_5, _15_Item_Get_Coin_5);
				break;
			//女神レベルアップ
			case 96:
				ItemGetView(ref _16_ItemFlag_0, _16_Item_Get_Coin_0);
				break;
			case 97:
				ItemGetView(ref _16_ItemFlag_1, _16_Item_Get_Coin_1);
				break;
			case 98:
				ItemGetView(ref _16_ItemFlag_2, _16_Item_Get_Coin_2);
				break;
			case 99:
				ItemGetView(ref _16_ItemFlag_3, _16_Item_Get_Coin_3);
				break;
			case 100:
				ItemGetView(ref _16_ItemFlag_4, _16_Item_Get_Coin_4);
				break;
			case 101:
				ItemGetView(ref _16_ItemFlag_5, _16_Item_Get_Coin_5);
				break;
			//ビストテイマーレベルアップ
			case 102:
				ItemGetView(ref _17_ItemFlag_0, _17_Item_Get_Coin_0);
				break;
			case 103:
				ItemGetView(ref _17_ItemFlag_1, _17_Item_Get_Coin_1);
				break;
			case 104:
				ItemGetView(ref _17_ItemFlag_2, _17_Item_Get_Coin_2);
				break;
			case 105:
				ItemGetView(ref _17_ItemFlag_3, _17_Item_Get_Coin_3);
				break;
			case 106:
				ItemGetView(ref _17_ItemFlag_4, _17_Item_Get_Coin_4);
				break;
			case 107:
				ItemGetView(ref _17_ItemFlag_5, _17_Item_Get_Coin_5);
				break;
		}
    }

	//項目ボタン動作
	//コインによって項目を許可
	void ItemGetView(ref int level, decimal level_coin)
	{
		// When the balance covers the price, it deducts the price, marks the item as owned by
		// setting a zero flag to 1, plays sound effect 3 and re-evaluates the buttons. Otherwise
		// nothing happens.
		if (CoinGetMaster.coin >= level_coin) {
			_CoinGetMaster.CoinDownSet(level_coin);
			if (level == 0) {
				level = 1;
			}
			MasterAudioSet.AudioSelectSystemGet_SE(3);

			//ボタンアクティブ制御
			_MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
		}
	}

	//スキルレベルが０だったときの値を強制的に０にする
	void LevelTextSet_Zero(ref int level, ref Text level_attack_t)
	{
		//スキル強化ゼロだったとき
		if (level == 0) {
			// Overwrites only the multiple label, and only for skills still at level 0.
			level_attack_t.text = "0";
		}
	}

	//スキル購入金額テキスト
	void ItemCoinSet_Zero(int level, decimal get_coin, int select)
	{
		// Writes the formatted price into the price label at index select.
		Item_Set_Coin_Text[select].text = TextAllPreview.TextSplit(get_coin);
	}

	/// <summary>
	/// Adds percent/100 for each of the four slots whose flag is nonzero, then adds 1 if anything
	/// was owned. Owning slots 0 and 2 at 5 and 30 gives 1.35, and owning all four of 5, 15, 30 and
	/// 50 gives 2.00. Owning none returns 0, which ItemSetStatus turns into 1.
	/// </summary>
	static decimal ItemSetAttackPlusStatus(int level_0, int level_1, int level_2, int level_3, decimal status_0, decimal status_1, decimal status_2, decimal status_3)
	{
		decimal back_status = 0;

		decimal [] set_status = new decimal [4]
		{
			status_0, status_1, status_2, status_3
		};
		int [] set_level = new int [4]
		{
			level_0, level_1, level_2, level_3
		};
		for (int status = 0; status < 4; status++) {
			if (set_level [status] != 0) {
				// Decimal division keeps the fraction exact: 15 becomes 0.15.
				back_status += set_status[status] / 100.0m;
			}
		}
		if (back_status != 0) {
			// Adding 1 only when something is owned turns the summed bonus into a multiplier.
			back_status += 1.0m;
		}
		return back_status;
	}
	/// <summary>
	/// Returns the item multiplier of group value from 0 to 17. Since a 0 result becomes 1, callers
	/// always get a usable multiplier, and a group value outside 0 to 17 yields 1.
	/// </summary>
	public static decimal ItemSetStatus(int value)
	{
		decimal back_status = 0;

		switch (value)
        {
			case 0:
				back_status = ItemSetAttackPlusStatus (_0_ItemFlag_0, _0_ItemFlag_1, _0_ItemFlag_2, _0_ItemFlag_3, _0_ItemMultiple_0, _0_ItemMultiple_1, _0_ItemMultiple_2, _0_ItemMultiple_3);
				break;
			case 1:
				back_status = ItemSetAttackPlusStatus(_1_ItemFlag_0, _1_ItemFlag_1, _1_ItemFlag_2, _1_ItemFlag_3, _1_ItemMultiple_0, _1_ItemMultiple_1, _1_ItemMultiple_2, _1_ItemMultiple_3);
				break;
			case 2:
				back_status = ItemSetAttackPlusStatus(_2_ItemFlag_0, _2_ItemFlag_1, _2_ItemFlag_2, _2_ItemFlag_3, _2_ItemMultiple_0, _2_ItemMultiple_1, _2_ItemMultiple_2, _2_ItemMultiple_3);
				break;
			case 3:
				back_status = ItemSetAttackPlusStatus(_3_ItemFlag_0, _3_ItemFlag_1, _3_ItemFlag_2, _3_ItemFlag_3, _3_ItemMultiple_0, _3_ItemMultiple_1, _3_ItemMultiple_2, _3_ItemMultiple_3);
				break;
			case 4:
				back_status = ItemSetAttackPlusStatus(_4_ItemFlag_0, _4_ItemFlag_1, _4_ItemFlag_2, _4_ItemFlag_3, _4_ItemMultiple_0, _4_ItemMultiple_1, _4_ItemMultiple_2, _4_ItemMultiple_3);
				break;
			case 5:
				back_status = ItemSetAttackPlusStatus(_5_ItemFlag_0, _5_ItemFlag_1, _5_ItemFlag_2, _5_ItemFlag_3, _5_ItemMultiple_0, _5_ItemMultiple_1, _5_ItemMultiple_2, _5_ItemMultiple_3);
				break;
			case 6:
				back_status = ItemSetAttackPlusStatus(_6_ItemFlag_0, _6_ItemFlag_1, _6_ItemFlag_2, _6_ItemFlag_3, _6_ItemMultiple_0, _6_ItemMultiple_1, _6_ItemMultiple_2, _6_ItemMultiple_3);
				break;
			case 7:
				back_status = ItemSetAttackPlusStatus(_7_ItemFlag_0, _7_ItemFlag_1, _7_ItemFlag_2, _7_ItemFlag_3, _7_ItemMultiple_0, _7_ItemMultiple_1, _7_ItemMultiple_2, _7_ItemMultiple_3);
				break;
			case 8:
				back_status = ItemSetAttackPlusStatus(_8_ItemFlag_0, _8_ItemFlag_1, _8_ItemFlag_2, _8_ItemFlag_3, _8_ItemMultiple_0, _8_ItemMultiple_1, _8_ItemMultiple_2, _8_ItemMultiple_3);
				break;
			case 9:
				back_status = ItemSetAttackPlusStatus(_9_ItemFlag_0, _9_ItemFlag_1, _9_ItemFlag_2, _9_ItemFlag_3, _9_ItemMultiple_0, _9_ItemMultiple_1, _9_ItemMultiple_2, _9_ItemMultiple_3);
				break;
			case 10:
				back_status = ItemSetAttackPlusStatus(_10_ItemFlag_0, _10_ItemFlag_1, _10_ItemFlag_2, _10_ItemFlag_3, _10_ItemMultiple_0, _10_ItemMultiple_1, _10_ItemMultiple_2, _10_ItemMultiple_3);
				break;
			case 11:
				back_status = ItemSetAttackPlusStatus(_11_ItemFlag_0, _11_ItemFlag_1, _11_ItemFlag_2, _11_ItemFlag_3, _11_ItemMultiple_0, _11_ItemMultiple_1, _11_ItemMultiple_2, _11_ItemMultiple_3);
				break;
			case 12:
				back_status = ItemSetAttackPlusStatus(_12_ItemFlag_0, _12_ItemFlag_1, _12_ItemFlag_2, _12_ItemFlag_3, _12_ItemMultiple_0, _12_ItemMultiple_1, _12_ItemMultiple_2, _12_ItemMultiple_3);
				break;
			case 13:
				back_status = ItemSetAttackPlusStatus(_13_ItemFlag_0, _13_ItemFlag_1, _13_ItemFlag_2, _13_ItemFlag_3, _13_ItemMultiple_0, _13_ItemMultiple_1, _13_ItemMultiple_2, _13_ItemMultiple_3);
				break;
			case 14:
				back_status = ItemSetAttackPlusStatus(_14_ItemFlag_0, _14_ItemFlag_1, _14_ItemFlag_2, _14_ItemFlag_3, _14_ItemMultiple_0, _14_ItemMultiple_1, _14_ItemMultiple_2, _14_ItemMultiple_3);
				break;
			case 15:
				back_status = ItemSetAttackPlusStatus(_15_ItemFlag_0, _15_ItemFlag_1, _15_ItemFlag_2, _15_ItemFlag_3, _15_ItemMultiple_0, _15_ItemMultiple_1, _15_ItemMultiple_2, _15_ItemMultiple_3);
				break;
			case 16:
				back_status = ItemSetAttackPlusStatus(_16_ItemFlag_0, _16_ItemFlag_1, _16_ItemFlag_2, _16_ItemFlag_3, _16_ItemMultiple_0, _16_ItemMultiple_1, _16_ItemMultiple_2, _16_ItemMultiple_3);
				break;
			case 17:
				back_status = ItemSetAttackPlusStatus(_17_ItemFlag_0, _17_ItemFlag_1, _17_ItemFlag_2, _17_ItemFlag_3, _17_ItemMultiple_0, _17_ItemMultiple_1, _17_ItemMultiple_2, _17_ItemMultiple_3);
				break;
		}
		if (back_status == 0) {
			back_status = 1;
		}
		return back_status;
	}

	/// <summary>
	/// Returns the additive slot 4 and slot 5 bonus of group select from 1 to 17 as a float. Group
	/// 0 and other values match no case and return 0.
	/// </summary>
	public static float ItemSetAttackSpeed(int select)
	{
		float back_status = 0;

		switch(select)
        {
			case 1:
				back_status = ItemGetAttackSpeed (_1_ItemFlag_4, _1_ItemFlag_5, _1_ItemMultiple_4, _1_ItemMultiple_5);
				break;
			case 2:
				back_status = ItemGetAttackSpeed (_2_ItemFlag_4, _2_ItemFlag_5, _2_ItemMultiple_4, _2_ItemMultiple_5);
				break;
			case 3:
				back_status = ItemGetAttackSpeed (_3_ItemFlag_4, _3_ItemFlag_5, _3_ItemMultiple_4, _3_ItemMultiple_5);
				break;
			case 4:
				back_status = ItemGetAttackSpeed (_4_ItemFlag_4, _4_ItemFlag_5, _4_ItemMultiple_4, _4_ItemMultiple_5);
				break;
			case 5:
				back_status = ItemGetAttackSpeed (_5_ItemFlag_4, _5_ItemFlag_5, _5_ItemMultiple_4, _5_ItemMultiple_5);
				break;
			case 6:
				back_status = ItemGetAttackSpeed (_6_ItemFlag_4, _6_ItemFlag_5, _6_ItemMultiple_4, _6_ItemMultiple_5);
				break;
			case 7:
				back_status = ItemGetAttackSpeed (_7_ItemFlag_4, _7_ItemFlag_5, _7_ItemMultiple_4, _7_ItemMultiple_5);
				break;
			case 8:
				back_status = ItemGetAttackSpeed (_8_ItemFlag_4, _8_ItemFlag_5, _8_ItemMultiple_4, _8_ItemMultiple_5);
				break;
			case 9:
				back_status = ItemGetAttackSpeed (_9_ItemFlag_4, _9_ItemFlag_5, _9_ItemMultiple_4, _9_ItemMultiple_5);
				break;
			case 10:
				back_status = ItemGetAttackSpeed (_10_ItemFlag_4, _10_ItemFlag_5, _10_ItemMultiple_4, _10_ItemMultiple_5);
				break;
			case 11:
				back_status = ItemGetAttackSpeed (_11_ItemFlag_4, _11_ItemFlag_5, _11_ItemMultiple_4, _11_ItemMultiple_5);
				break;
			case 12:
				back_status = ItemGetAttackSpeed (_12_ItemFlag_4, _12_ItemFlag_5, _12_ItemMultiple_4, _12_ItemMultiple_5);
				break;
			case 13:
				back_status = ItemGetAttackSpeed (_13_ItemFlag_4, _13_ItemFlag_5, _13_ItemMultiple_4, _13_ItemMultiple_5);
				break;
			case 14:
				back_status = ItemGetAttackSpeed (_14_ItemFlag_4, _14_ItemFlag_5, _14_ItemMultiple_4, _14_ItemMultiple_5);
				break;
			case 15:
				back_status = ItemGetAttackSpeed (_15_ItemFlag_4, _15_ItemFlag_5, _15_ItemMultiple_4, _15_ItemMultiple_5);
				break;
			case 16:
				back_status = ItemGetAttackSpeed (_16_ItemFlag_4, _16_ItemFlag_5, _16_ItemMultiple_4, _16_ItemMultiple_5);
				break;
			case 17:
				back_status = ItemGetAttackSpeed (_17_ItemFlag_4, _17_ItemFlag_5, _17_ItemMultiple_4, _17_ItemMultiple_5);
				break;
		}
		return back_status;
	}

	//処理内容：キャラクターレベル及びアイテム所有のステータス適用
	static float ItemGetAttackSpeed(int level_4, int level_5, decimal status_4, decimal status_5)
	{
		// Unlike the percentage slots, these values are summed as they stand with no +1, so
		// nothing owned gives 0.
		float back_status = 0;
		if (level_4 != 0) {
			back_status += (float)status_4;
		}
		if (level_5 != 0) {
			back_status += (float)status_5;
		}
		return back_status;
	}

	//ダイヤからの項目を獲得
	public void DiamondBonus_Button(int select)
	{
		// Returns at once unless ErrorWindowOpen reports true. Otherwise it starts a privilege
		// coroutine with its diamond price: 120 for 0, 100 for 1 to 3, 80 for 4 and 200 for 5.
		if (!_MenuButtonSystemMaster.ErrorWindowOpen ()) {
			return;
		}

		switch (select) {
			case 0:
				StartCoroutine(DiamondSelect(120, 0));
				break;
			case 1:
				StartCoroutine(DiamondSelect(100, 1));
				break;
			case 2:
				StartCoroutine(DiamondSelect(100, 2));
				break;
			case 3:
				StartCoroutine(DiamondSelect(100, 3));
				break;
			case 4:
				StartCoroutine(DiamondSelect(80, 4));
				break;
			case 5:
				StartCoroutine(DiamondSelect(200, 5));
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Does nothing when the balance is below the price. Otherwise it plays sound 4, deducts the
	/// price, hands the new balance to the store, runs the chosen privilege, and at the end
	/// re-evaluates the diamond-dependent buttons. Each privilege disables its own button when it
	/// starts.
	/// </summary>
	IEnumerator DiamondSelect(int diamond, int select)
	{
		if (DiamondGetMaster.diamond >= diamond) {
			MasterAudioSet.AudioSelectSystemGet_SE(4);
			_DiamondGetMaster.DiamondDownSet (diamond);
			// Receives the balance read after DiamondDownSet, so the store sees the amount left
			// after this purchase.
			_ItemStoreCloudSystem.SetItemCountButton(DiamondGetMaster.diamond);
			switch (select) {
				//コイン増幅1分間
				case 0:
					privilege_flag_00 = true;
					_MenuButtonSystemMaster.PrivilegeMenuButton [0].interactable = false;

					//コイン倍獲得
					decimal get_coin = MaouMusume_LevelUp_Coin;
					// Grants twice the MaouMusume price, read once when the privilege starts, a
					// hundred times at 0.1-second spacing, about ten seconds in all. With a price
					// of 220 each grant passes 440, 44000 in total. A two-second pause follows
					// before the flag drops.
					for (int coin_bonus = 0; coin_bonus < 100; coin_bonus++) {
						_CoinGetMaster.CoinGetDiamond (get_coin * 2m, 0f, 0f);
						yield return new WaitForSeconds (0.1f);
					}
					yield return new WaitForSeconds (2.0f);

					privilege_flag_00 = false;
					break;
				//1秒敵を攻撃
				case 1:
					privilege_flag_01 = true;
					_MenuButtonSystemMaster.PrivilegeMenuButton [1].interactable = false;

					//ボタンアクティブ制御
					_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();

					//コイン獲得
					float x = UnityEngine.Random.Range (-2.5f, -0.7f);
					// Random position for the coin popup, drawn inside a fixed box. Unity's float
					// Random.Range can return either end value.
					float y = UnityEngine.Random.Range (-0.8f, 1.0f);
					_AttackDamagePreview.DamageTextSetView(_EnemySettingMaster.enemy_hp_gage, false);
					_CoinGetMaster.CoinGetSetView (_EnemySettingMaster.enemy_hp_gage, x, y, true, true);
					// The enemy's current enemy_hp_gage value is used as the damage for the
					// preview text, the coin grant and the hit itself.
					_EnemySettingMaster.AttackDamage (_EnemySettingMaster.enemy_hp_gage);
					yield return new WaitForSeconds (1.0f);

					privilege_flag_01 = false;
					break;
				//スキルクールダウンリフレッシュ
				case 2:
					privilege_flag_02 = true;
					_MenuButtonSystemMaster.PrivilegeMenuButton [2].interactable = false;

					//ボタンアクティブ制御
					_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();

					//スキルクールダウンイメージリセット
					_SkillCoolDownSystem.SkillCoolDownReset();
					yield return new WaitForSeconds (1.0f);

					privilege_flag_02 = false;
					break;
				//溜めフルアタックゲージスタンバイ
				case 3:
					privilege_flag_03 = true;
					_MenuButtonSystemMaster.PrivilegeMenuButton [3].interactable = false;

					//ボタンアクティブ制御
					_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();

					//フルアタック設定＋ゲージアクティブ
					FullAttackModeSystem.full_attack_gage_bar = (int)fullattack_ability;
					// The gauge is filled to fullattack_ability, 1800, before the one-second wait
					// that ends the privilege flag.
					yield return new WaitForSeconds (1.0f);

					privilege_flag_03 = false;
					break;
				//スキル使用時コストなし120秒
				case 4:
					privilege_flag_04 = true;
					_MenuButtonSystemMaster.PrivilegeMenuButton [4].interactable = false;

					//ボタンアクティブ制御
					_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();

					//アイコン表示
					PrivilegeIcon [0].SetActive (true);
					//時間
					while (privilege_flag_05_0 < 120) {
						// The counter advances once per second and the loop ends at 120. A counter
						// restored in Start therefore runs only the remaining seconds.
						yield return new WaitForSeconds (1.0f);
						privilege_flag_05_0++;
					}
					// Reset only after the full run, so a nonzero counter at startup is the sign
					// of a run that did not finish.
					privilege_flag_05_0 = 0;
					//　終了処理

					privilege_flag_04 = false;
					PrivilegeIcon [0].SetActive (false);
					break;
				//ガチャ絶対1%120秒
				case 5:
					privilege_flag_05 = true;
					_MenuButtonSystemMaster.PrivilegeMenuButton [5].interactable = false;

					//ボタンアクティブ制御
					_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();

					PrivilegeIcon [1].SetActive (true);
					// Same one-second countdown as privilege 4, using the counter for privilege 5.
					while (privilege_flag_05_1 < 120) {
						yield return new WaitForSeconds (1.0f);
						privilege_flag_05_1++;
					}
					privilege_flag_05_1 = 0;

					//　終了処理
					privilege_flag_05 = false;
					PrivilegeIcon [1].SetActive (false);
					break;
			}
			//ボタンアクティブ制御
			_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
		}
	}

	/// <summary>
	/// Returns 80 while privilege 5 is active and 1 otherwise.
	/// </summary>
	public static decimal Privilege_5_Set()
	{
		if (privilege_flag_05) {
			return 80m;
		} else {
			return 1m;
		}
	}

	/// <summary>
	/// While full_attack_gage_max_flag is 0, each call adds group 0's slot 4 value (1) and slot 5
	/// value (2) to the gauge for the slots owned. Once that flag is nonzero, calls add nothing.
	/// </summary>
	public static void FullAttackItemSet()
    {
		if (FullAttackModeSystem.full_attack_gage_max_flag == 0) {
			if (_0_ItemFlag_4 != 0) {
				FullAttackModeSystem.full_attack_gage_bar += _0_ItemMultiple_4;
			}
			if (_0_ItemFlag_5 != 0) {
				FullAttackModeSystem.full_attack_gage_bar += _0_ItemMultiple_5;
			}
		}
    }

	//データ数値
	public void DateValueStatusSet()
	{
		// Refreshes the level total and keeps date_value_6 as the highest coin balance seen. It
		// updates only when this method runs, so peaks between calls are not recorded.
		CharAllLevel();
		if (date_value_6 < CoinGetMaster.coin) {
			date_value_6 = CoinGetMaster.coin;
		}
	}

	/// <summary>
	/// Sum of all eighteen character levels; with starting values it is 1, from MaouMusume's level
	/// alone.
	/// </summary>
	void CharAllLevel()
	{
		date_value_0 = MaouMusume_Level + OnnaKisi_Level + Boukensya_Level + Senshi_Level + Kakutouka_Level + Juujinzoku_Level + Majutushi_Level
						+ Kenshi_Level + Ganman_Level + Samurai_Level + Asashin_Level + Renkinjutushi_Level + Megami_Level + Bisutoteima_Level
						+ Kaizoku_Level + Nekuromansa_Level + Purisuto_Level + Guradelieta_Level;
	}

	/// <summary>
	/// Index 0 prints the integer level total directly, and the other statistics go through
	/// TextSplit; index 9 is left to PlayJikan.
	/// </summary>
	public void DateValueTextSet()
	{
		DateValue_Text [0].text = date_value_0.ToString ();
		DateValue_Text [1].text = TextAllPreview.TextSplit(date_value_1);
		DateValue_Text [2].text = TextAllPreview.TextSplit(date_value_2);
		DateValue_Text [3].text = TextAllPreview.TextSplit(date_value_3);
		DateValue_Text [4].text = TextAllPreview.TextSplit(date_value_4);
		DateValue_Text [5].text = TextAllPreview.TextSplit(date_value_5);
		DateValue_Text [6].text = TextAllPreview.TextSplit(date_value_6);
		DateValue_Text [7].text = TextAllPreview.TextSplit(date_value_7);
		DateValue_Text [8].text = TextAllPreview.TextSplit(date_value_8);
	}

	//ここから実態
	IEnumerator PlayJikan()
	{
		// Runs for as long as this component keeps its coroutines, which means until
		// StopAllCoroutines or until the object is disabled or destroyed.
		while (true) {
			// Written before the wait, so the label shows the time at the start of each second.
			// The "00" format pads to two digits, so 5 shows as 05, while hours above 99 show
			// every digit.
			DateValue_Text [9].text = date_value_9_jikan.ToString ("00") + ":" + date_value_9_hun.ToString ("00") + ":" + date_value_9_byou.ToString ("00");
			yield return new WaitForSeconds (1.0f);
			// Seconds roll over into minutes and minutes into hours, so 0:59:59 becomes 1:00:00 on
			// the next tick; hours have no upper bound.
			date_value_9_byou++;
			if (date_value_9_byou == 60) {
				date_value_9_byou = 0;
				date_value_9_hun++;
			}
			if (date_value_9_hun == 60) {
				date_value_9_hun = 0;
				date_value_9_jikan++;
			}
			// Refreshes statistics 0 to 8 once per second, so values changed elsewhere show up
			// within a second.
			DateValueTextSet ();
			// Trophy unlocking is checked once per second, after the statistics have been
			// refreshed.
			_MenuButtonSystemMaster.TrophyGetActive();
		}
	}
}

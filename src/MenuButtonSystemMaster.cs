/*
 * Runs the game's menu overlay: it opens and closes the paged panels, enables level, skill, item,
 * privilege and trophy buttons only when their cost or condition is met, and drives the
 * rewarded-movie bonus and screenshot-share flows. Every panel opener stores the open panel in
 * menu_set_scene, turns on BlackBackGround, sets touch_menu_flag on the attack master, and draws
 * the page label and arrows. Menu_Close_Button and MenuActiveOff read that same scene value to
 * undo these steps. Page indices are kept between openings, so a panel reopens on its last page.
 * Game state lives in static fields on other masters, and several flows call SaveSystemMaster.Save
 * after changing it. Start must run before any button handler, because it caches the page label
 * Text and sets up the movie reward.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuButtonSystemMaster : MonoBehaviour
{
	public SkillCoolDownSystem _SkillCoolDownSystem;
	public FullAttackModeSystem _FullAttackModeSystem;
	public MainAttackMaster _MainAttackMaster;
	public DiamondGetMaster _DiamondGetMaster;
	public MainStatusMaster _MainStatusMaster;
	public CoinGetMaster _CoinGetMaster;
	public FairyMasterSystem _FairyMasterSystem;
	public AdfurikunMovieRewardUtility _AdfurikunMovieRewardUtility;
	public ItemStoreCloudSystem _ItemStoreCloudSystem;

	public AudioSource BGM_AudioSource;

	public GameObject ErrorWindow;
	
	/// <summary>
	/// Menu holds the six top panels opened by the Menu_00 to Menu_05 open buttons; Menu_00 to
	/// Menu_05 hold each panel's pages, indexed by that panel's page counter.
	/// </summary>
	public GameObject[] Menu;

	public GameObject[] Menu_00;
	public GameObject[] Menu_01;
	public GameObject[] Menu_02;
	public GameObject[] Menu_03;
	public GameObject[] Menu_04;
	public GameObject[] Menu_05;
	public GameObject Menu_05_Credit;
	public GameObject Menu_05_Tutorial;
	public GameObject Menu_05_Story;
	/// <summary>
	/// Index 0 is the first window that Menu_05_ItemMoneyAdd_Button shows; index 1 is the store
	/// window that Menu_05_ItemStoreOpen_Button shows after hiding index 0.
	/// </summary>
	public GameObject[] Menu_05_ItemStoreWindow;

	public GameObject Menu_BackGround;
	/// <summary>
	/// One image per background choice, in the same order as BackGround_Sprite; the selected one is
	/// drawn at full white and the others at half gray.
	/// </summary>
	public Image[] Menu_BackGround_Image;

	public Sprite[] BackGround_Sprite;
	public SpriteRenderer BackGround_SR;

	public GameObject Menu_AudioSelect_Obj;
	public Image[] Menu_AudioSelect_Image;
	public AudioSource Menu_AudioSelect_AudioSource;
	public AudioClip[] Menu_AudioSelect_AudioClip;

	public GameObject Menu_Setting_Obj;
	public Image[] Menu_Setting_Image;
	public Sprite[] Menu_Setting_Sprite;
	/// <summary>
	/// Index 0 is the BGM slider and index 1 is the SE slider; their values run at ten times the
	/// stored 0 to 1 volume.
	/// </summary>
	public Slider[] Menu_Setting_Slider;

	public GameObject Menu_Trophy_Obj;

	public GameObject Menu_Movie_Icon;
	public GameObject[] Menu_Movie_Obj;
	public Text[] Menu_Movie_Text;
	/// <summary>
	/// Holds which of the five movie bonuses (0 to 4) Movie_Bonus_Select finally picked; it is not
	/// a count. Movie_Yes_Button and Movie_Close_Button branch on it.
	/// </summary>
	private int movie_select_count = 0;
	private int movie_name_set = 0;

	public Button[] LevelUpMenuButton;
	public Button[] SkillLevelUpMenuButton;
	public Button[] ItemMenuButton;
	public GameObject[] SoldOut;
	public Button[] PrivilegeMenuButton;
	public Button[] TrophyDiamondGetButton;
	public GameObject[] TrophyGet_Obj;
	public Text[] TrophyGet_Text;

	public GameObject TutorialStartSaveNo;

	public GameObject BlackBackGround;
	public GameObject CloseArrow;
	public GameObject RightArrow;
	public GameObject LeftArrow;
	public GameObject PageText_Obj;
	private Text PageText_Text;

	/// <summary>
	/// Each max is the zero-based index of a panel's last page, and the label shows max+1: level
	/// has 3 pages, skill has 2, item has 18, and every other panel has 1.
	/// </summary>
	private const int level_page_count_max = 2;
	private const int skill_page_count_max = 1;
	private const int item_page_count_max = 17;
	private const int privilege_page_count_max = 0;
	private const int date_page_count_max = 0;
	private const int other_page_count_max = 0;
	private const int background_page_count_max = 0;
	private const int audioselect_page_count_max = 0;
	private const int setting_page_count_max = 0;
	private const int trophy_page_count_max = 0;

	/// <summary>
	/// Current zero-based page of each panel. Closing never resets these, so reopening a panel
	/// shows the last page viewed.
	/// </summary>
	private int level_page_count = 0;
	private int skill_page_count = 0;
	private int item_page_count = 0;
	private int privilege_page_count = 0;
	private int date_page_count = 0;
	private int other_page_count = 0;
	private int background_page_count = 0;
	private int audioselect_page_count = 0;
	private int setting_page_count = 0;
	private int trophy_page_count = 0;
	
	private MenuScene menu_set_scene;

	/// <summary>
	/// Whole seconds counted by MovieIconNoIdle before the movie icon shows; the icon appears once
	/// the count reaches 300. Starting at 600 lets the icon appear at once on the first run, and
	/// Movie_No_Button and Movie_Close_Button reset it to 0, which gives a 300-second wait.
	/// </summary>
	public static int movie_icon_idle_time = 600;

	/// <summary>
	/// One flag for each of the 40 trophies: 0 while its diamond reward is unclaimed, 1 once
	/// TrophyDiamondGet_Button has paid it. It is static, so every instance shares it.
	/// </summary>
	public static int[] trophy_diamond_get_flag = new int[40];
	
	/// <summary>
	/// Set by a successful play of bonus 3. Movie_Close_Button then spawns the fairy, and a failed
	/// play clears the flag.
	/// </summary>
	private bool fairy_flag = false;
	
	/// <summary>
	/// True only while Start runs, so the background and slider setup there plays no click sound.
	/// </summary>
	private bool se_start_no_flag = true;

	/// <summary>
	/// Name of the character chosen for bonus 4, reused in the result text after the movie plays.
	/// </summary>
	private string movie_name_string = string.Empty;

	/// <summary>
	/// App ID for the running platform, passed to every movie reward call; on any other platform it
	/// stays empty.
	/// </summary>
	private string movie_reward_str = string.Empty;

	/// <summary>
	/// Set false when MovieIconNoIdle finds no network; Update then watches for the network to come
	/// back and restarts the coroutine.
	/// </summary>
	private bool movie_net_flag = true;

	/// <summary>
	/// Identifies the open panel or subpage. Other_Credit, Other_Tutorial and Other_Story are
	/// subpages of Other, and closing them returns to Other instead of leaving the menu.
	/// </summary>
	private enum MenuScene
	{
		Level,
		Skill,
		Item,
		Privilege,
		Date,
		Other,
		Other_Credit,
		Other_Tutorial,
		Other_Story,
		BackGround,
		AudioSelect,
		Setting,
		Trophy
	}

	void Start ()
	{
		// Registers this object with the movie reward utility before it is initialized with the
		// platform app ID.
		_AdfurikunMovieRewardUtility.setMovieRewardSrcObject(this.gameObject);

		if(Application.platform == RuntimePlatform.IPhonePlayer){
			movie_reward_str = _AdfurikunMovieRewardUtility.config.iPhoneAppID;
		}
		else if(Application.platform == RuntimePlatform.Android){
			movie_reward_str = _AdfurikunMovieRewardUtility.config.androidAppID;
		}

		_AdfurikunMovieRewardUtility.initializeMovieReward(movie_reward_str);
		
		// Cached here because every Open button and page turn writes to this Text; calling one of
		// them before Start would fail on a null reference.
		PageText_Text = PageText_Obj.GetComponent<Text>();
		
		// Applies the saved background and audio choices. se_start_no_flag is still true, so the
		// background change plays no click, but the audio choice still starts its preview clip.
		Menu_BackGround_ImageChange(MainStatusMaster.background_number);
		
		Menu_AudioSelect_ImageChange(MainStatusMaster.audioselect_number);
		
		// Sets purchase buttons against the current coins and diamonds, then trophy buttons
		// against the saved counters.
		MenuButtonActiveCoinDecision();
		
		MenuButtonActiveDiamondDecision();
		
		TrophyGetActive();
		
		Setting_DamageText_SpriteChange();
		Setting_TapEffect_SpriteChange();
		
		BGM_AudioSource.volume = MainStatusMaster.audio_volume_BGM;
		MasterAudioSet.AudioVolume_SE(MainStatusMaster.audio_volume_SE);
		
		// Maps the stored 0 to 1 volume to the slider scale, so 0.7 becomes 7. se_start_no_flag is
		// cleared only after this, so a Setting_SE_Slider call fired by the assignment stays
		// silent.
		Menu_Setting_Slider[0].value = MainStatusMaster.audio_volume_BGM*10;
		Menu_Setting_Slider[1].value = MainStatusMaster.audio_volume_SE*10;

		se_start_no_flag = false;

		// movie_icon_idle_time starts at 600, so on this first run the wait loop is skipped and
		// the icon shows at once if the network is reachable.
		StartCoroutine(MovieIconNoIdle());

		// With no save data, the tutorial-start panel is shown and touch_menu_flag blocks game
		// taps until NewStartTutorial_Button clears it.
		if(!SaveSystemMaster.save_date_yes_no){
			TutorialStartSaveNo.SetActive(true);
			_MainAttackMaster.touch_menu_flag = true;
		}
	}
	
	/// <summary>
	/// Hides the new-game panel and lets taps reach the game again.
	/// </summary>
	public void NewStartTutorial_Button()
	{
		TutorialStartSaveNo.SetActive(false);
		_MainAttackMaster.touch_menu_flag = false;
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Opens the level panel on its remembered page. The other Open buttons take the same steps
	/// with their own panel, counter and max. For page 0 with max 2, the label reads 1 / 3 and only
	/// the right arrow shows.
	/// </summary>
	public void Menu_00_Open_Button()
	{
		Menu[0].SetActive(true);
		Menu_00[level_page_count].SetActive(true);
		
		menu_set_scene = MenuScene.Level;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (level_page_count+1) + " / " + (level_page_count_max+1);
		
		ArrowButtonSet(level_page_count, level_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	public void Menu_01_Open_Button()
	{
		Menu[1].SetActive(true);
		Menu_01[skill_page_count].SetActive(true);
		
		menu_set_scene = MenuScene.Skill;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (skill_page_count+1) + " / " + (skill_page_count_max+1);
		
		ArrowButtonSet(skill_page_count, skill_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// With item_page_count_max at 17, the label runs from 1 / 18 to 18 / 18.
	/// </summary>
	public void Menu_02_Open_Button()
	{
		Menu[2].SetActive(true);
		Menu_02[item_page_count].SetActive(true);
		
		menu_set_scene = MenuScene.Item;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (item_page_count+1) + " / " + (item_page_count_max+1);
		
		ArrowButtonSet(item_page_count, item_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	public void Menu_03_Open_Button()
	{
		Menu[3].SetActive(true);
		Menu_03[privilege_page_count].SetActive(true);
		menu_set_scene = MenuScene.Privilege;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (privilege_page_count+1) + " / " + (privilege_page_count_max+1);
		
		ArrowButtonSet(privilege_page_count, privilege_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}

	public void Menu_04_Open_Button()
	{
		Menu[4].SetActive(true);
		Menu_04[date_page_count].SetActive(true);
		menu_set_scene = MenuScene.Date;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;

		PageText_Text.text = (date_page_count+1) + " / " + (date_page_count_max+1);

		ArrowButtonSet(date_page_count, date_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Menu_05 has a single page (max 0), so ArrowButtonSet hides both side arrows and shows only
	/// the close arrow.
	/// </summary>
	public void Menu_05_Open_Button()
	{
		Menu[5].SetActive(true);
		Menu_05[other_page_count].SetActive(true);
		
		menu_set_scene = MenuScene.Other;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (other_page_count+1) + " / " + (other_page_count_max+1);
		
		ArrowButtonSet(other_page_count, other_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Replaces Menu_05's first page with the credit page. Because menu_set_scene becomes
	/// Other_Credit, the close button then goes back to Menu_05[0] and leaves the dimming in place.
	/// Tutorial and Story work the same way.
	/// </summary>
	public void Menu_05_Open_Credit_Button()
	{
		Menu_05[0].SetActive(false);
		
		Menu_05_Credit.SetActive(true);
		
		menu_set_scene = MenuScene.Other_Credit;
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}

	public void Menu_05_Open_Tutorial_Button()
	{
		Menu_05[0].SetActive(false);
		
		Menu_05_Tutorial.SetActive(true);
		
		menu_set_scene = MenuScene.Other_Tutorial;
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}

	public void Menu_05_Open_Story_Button()
	{
		Menu_05[0].SetActive(false);
		
		Menu_05_Story.SetActive(true);
		
		menu_set_scene = MenuScene.Other_Story;
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}

	/// <summary>
	/// Opens the developer's store page for the running platform; on any other platform nothing
	/// happens.
	/// </summary>
	public void Menu_05_AppDeveloperWeb_Button()
	{
		if(Application.platform == RuntimePlatform.Android){
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
			Application.OpenURL ("https://itunes.apple.com/us/developer/example-developer/id0000000000");
		}
	}

	public void Menu_05_AppReviewWeb_Button()
	{
		if(Application.platform == RuntimePlatform.Android){
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.DevilMusumeHero");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
			Application.OpenURL ("https://itunes.apple.com/us/app/tuo-chugemu-guang-chashi-rumu/id0000000000");
		}
	}
	
	/// <summary>
	/// Shows the first store window only when ErrorWindowOpen finds the network up and the store's
	/// net setting on; otherwise the error window shows instead.
	/// </summary>
	public void Menu_05_ItemMoneyAdd_Button()
	{
		if(!ErrorWindowOpen())return;
		
		Menu_05_ItemStoreWindow[0].SetActive(true);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	public void Menu_05_ItemStoreOpen_Button()
	{
		// The click plays before the check, so it sounds even when the store fails to open.
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		
		// On failure both store windows are closed, so neither is left open behind the error
		// window.
		if(!ErrorWindowOpen())
		{
			Menu_05_ItemStoreWindow[0].SetActive(false);
			Menu_05_ItemStoreWindow[1].SetActive(false);
			return;
		}

		Menu_05_ItemStoreWindow[0].SetActive(false);
		
		// The store receives the current diamond count before it opens, and the count is read back
		// and saved afterwards, so DiamondGetMaster.diamond follows whatever the store holds.
		_ItemStoreCloudSystem.SetItemCountButton(DiamondGetMaster.diamond);
		
		_ItemStoreCloudSystem.OpenItemstore();
		
		Menu_05_ItemStoreWindow[1].SetActive(true);

		DiamondGetMaster.diamond = _ItemStoreCloudSystem.ReloadItemCount();
		
		_DiamondGetMaster.Diamond_Text.text = DiamondGetMaster.diamond.ToString();
		
		SaveSystemMaster.Save();
	}
	
	/// <summary>
	/// Reads the final diamond count back from the store, refreshes the label, and re-evaluates the
	/// privilege buttons, because a change in diamonds changes which privileges are affordable.
	/// </summary>
	public void Menu_05_ItemStoreClose_Button()
	{
		DiamondGetMaster.diamond = _ItemStoreCloudSystem.ReloadItemCount();
		
		_DiamondGetMaster.Diamond_Text.text = DiamondGetMaster.diamond.ToString();
		
		Menu_05_ItemStoreWindow[1].SetActive(false);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		
		MenuButtonActiveDiamondDecision();
		
		SaveSystemMaster.Save();
	}
	
	public void Menu_BackGround_Open_Button()
	{
		Menu_BackGround.SetActive(true);
		
		menu_set_scene = MenuScene.BackGround;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (background_page_count+1) + " / " + (background_page_count_max+1);
		
		ArrowButtonSet(background_page_count, background_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Applies background number select to the scene sprite and highlights its thumbnail. select
	/// must be a valid index into BackGround_Sprite; the loop runs over Menu_BackGround_Image, so
	/// any thumbnail index equal to select is lit.
	/// </summary>
	public void Menu_BackGround_ImageChange(int select)
	{
		BackGround_SR.sprite = BackGround_Sprite[select];

		for(int i = 0; i < Menu_BackGround_Image.Length; i++)
		{
			if(i == select)
				Menu_BackGround_Image[i].color = new Color(1f,1f,1f);
			else
				Menu_BackGround_Image[i].color = new Color(0.5f,0.5f,0.5f);
		}
		
		MainStatusMaster.background_number = select;
		
		// Silent during Start; every later change plays the click.
		if(!se_start_no_flag){
			MasterAudioSet.AudioSelectSystemGet_SE(2);
		}
	}
	
	public void Menu_AudioSelect_Open_Button()
	{
		Menu_AudioSelect_Obj.SetActive(true);
		
		menu_set_scene = MenuScene.AudioSelect;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (audioselect_page_count+1) + " / " + (audioselect_page_count_max+1);
		
		ArrowButtonSet(audioselect_page_count, audioselect_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Plays the chosen clip on the preview source and highlights its image. Unlike the background
	/// choice, this has no se_start_no_flag check, so the clip plays during Start too.
	/// </summary>
	public void Menu_AudioSelect_ImageChange(int select)
	{
		Menu_AudioSelect_AudioSource.clip = Menu_AudioSelect_AudioClip[select];
		Menu_AudioSelect_AudioSource.Play();
		
		for(int i = 0; i < Menu_AudioSelect_Image.Length; i++)
		{
			if(i == select)
				Menu_AudioSelect_Image[i].color = new Color(1f,1f,1f);
			else
				Menu_AudioSelect_Image[i].color = new Color(0.5f,0.5f,0.5f);
		}
		
		MainStatusMaster.audioselect_number = select;
	}
	
	public void Menu_Setting_Open_Button()
	{
		Menu_Setting_Obj.SetActive(true);
		
		menu_set_scene = MenuScene.Setting;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (setting_page_count+1) + " / " + (setting_page_count_max+1);
		
		ArrowButtonSet(setting_page_count, setting_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Scales the 0 to 10 slider back to a volume (7 gives 0.7) and applies it to the BGM source at
	/// once.
	/// </summary>
	public void Setting_BGM_Slider()
	{
		MainStatusMaster.audio_volume_BGM = Menu_Setting_Slider[0].value * 0.1f;
		BGM_AudioSource.volume = MainStatusMaster.audio_volume_BGM;
	}
	
	/// <summary>
	/// Same scaling for sound effects. Outside Start, the click plays at the new level as a
	/// preview.
	/// </summary>
	public void Setting_SE_Slider()
	{
		MainStatusMaster.audio_volume_SE = Menu_Setting_Slider[1].value * 0.1f;
		MasterAudioSet.AudioVolume_SE(MainStatusMaster.audio_volume_SE);
		
		if(!se_start_no_flag){
			MasterAudioSet.AudioSelectSystemGet_SE(2);
		}
	}
	
	/// <summary>
	/// Flips the setting between 0 and 1; any nonzero value becomes 0. The result indexes
	/// Menu_Setting_Sprite, so sprites 0 and 1 show the two states.
	/// </summary>
	public void Setting_DamageText_Button()
	{
		if(MainStatusMaster.setting_damageText_on_off == 0)
			MainStatusMaster.setting_damageText_on_off = 1;
		else
			MainStatusMaster.setting_damageText_on_off = 0;
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		
		Setting_DamageText_SpriteChange();
	}
	
	/// <summary>
	/// Both toggles share Menu_Setting_Sprite; image 0 shows damage text and image 1 shows the tap
	/// effect.
	/// </summary>
	private void Setting_DamageText_SpriteChange()
	{
		Menu_Setting_Image[0].sprite = Menu_Setting_Sprite[MainStatusMaster.setting_damageText_on_off];
	}
	
	/// <summary>
	/// Same 0/1 flip as the damage text toggle, drawn on image 1.
	/// </summary>
	public void Setting_TapEffect_Button()
	{
		if(MainStatusMaster.setting_tapEffect_on_off == 0)
			MainStatusMaster.setting_tapEffect_on_off = 1;
		else
			MainStatusMaster.setting_tapEffect_on_off = 0;

		MasterAudioSet.AudioSelectSystemGet_SE(2);
		
		Setting_TapEffect_SpriteChange();
	}
	
	private void Setting_TapEffect_SpriteChange()
	{
		Menu_Setting_Image[1].sprite = Menu_Setting_Sprite[MainStatusMaster.setting_tapEffect_on_off];
	}

	public void Menu_Trophy_Open_Button()
	{
		Menu_Trophy_Obj.SetActive(true);
		
		menu_set_scene = MenuScene.Trophy;
		BlackBackGround.SetActive(true);
		PageText_Obj.SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		PageText_Text.text = (trophy_page_count+1) + " / " + (trophy_page_count_max+1);
		
		ArrowButtonSet(trophy_page_count, trophy_page_count_max);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Shows the movie offer, picks a bonus, pauses BGM and ColStop, then saves.
	/// </summary>
	public void Menu_Movie_Open_Button()
	{
		Menu_Movie_Obj[0].SetActive(true);
		Menu_Movie_Obj[1].SetActive(true);
		_MainAttackMaster.touch_menu_flag = true;
		
		// Random.Range with int arguments excludes the upper bound, so this picks 0 to 4.
		Movie_Bonus_Select (Random.Range (0, 5));
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		
		// These stay stopped while the movie panels are open; Movie_No_Button and
		// Movie_Close_Button restart them.
		BGM_AudioSource.Stop();
		
		_MainStatusMaster.ColStop();

		SaveSystemMaster.Save();
	}
	
	/// <summary>
	/// Chooses bonus select, writes its offer into Menu_Movie_Text[0], and stores the choice in
	/// movie_select_count. When a bonus would do nothing right now, it calls itself with a new
	/// random pick, which overwrites both. Bonus 0 has no such condition, so the retries end once
	/// it or a usable bonus comes up.
	/// </summary>
	private void Movie_Bonus_Select(int select)
	{
		movie_select_count = select;
		
		switch(select)
		{
		// Coin bonus. The text shows the same fixed 1000 that Movie_Yes_Button passes to
		// CoinGetMovie.
		case 0: 
			Menu_Movie_Text[0].text = "動画を視聴すると\n『"+ 1000 +"タップ分のコイン獲得』";
			break;
		case 1: 
		{
			// Only the first six skill levels are checked here; if all six are 0, the bonus is
			// drawn again.
			int[] ability_select = 
			{
				MainStatusMaster.Skill_Level_0,
				MainStatusMaster.Skill_Level_1,
				MainStatusMaster.Skill_Level_2,
				MainStatusMaster.Skill_Level_3,
				MainStatusMaster.Skill_Level_4,
				MainStatusMaster.Skill_Level_5
			};
			
			int skill_flag_ability_select = 0;
			for(int i = 0;i < 6; i++)
			{
				if(ability_select[i] == 0){
					skill_flag_ability_select++;
				}
			}
			
			if(skill_flag_ability_select == 6){
				Movie_Bonus_Select (Random.Range (0, 5));
				break;
			}
			
			// Draws again unless some skill is cooling down, meaning some skill_check_flag entry
			// is nonzero.
			int skill_flag_select = 0;
			for(int i = 0;i < SkillCoolDownSystem.skill_check_flag.Length;i++)
			{
				if(SkillCoolDownSystem.skill_check_flag[i] != 0)
				{
					skill_flag_select++;
				}
			}
			
			if(skill_flag_select == 0){
				Movie_Bonus_Select (Random.Range (0, 5));
				break;
			}
			
			Menu_Movie_Text[0].text = "動画を視聴すると\n『クールダウン中のスキル全回復』";
			break;
		}
		case 2:	
		{
			// Draws again while full_attack_gage_max_flag is nonzero.
			if(FullAttackModeSystem.full_attack_gage_max_flag != 0){
				Movie_Bonus_Select (Random.Range (0, 5));
				break;
			}
			
			Menu_Movie_Text[0].text = "動画を視聴すると\n『全力攻撃ゲージ全回復』";
			
			break;
		}
		case 3:
		{			
			// Draws again while a fairy or a treasure chest is already active.
			if(_FairyMasterSystem.Fairy_Obj.activeSelf || _FairyMasterSystem.Treasure_Chest_Obj.activeSelf){
				Movie_Bonus_Select (Random.Range (0, 5));
				break;
			}
			
			Menu_Movie_Text[0].text = "動画を視聴すると\n『妖精(宝箱)を出現させる』";
			
			break;
		}
		case 4: 
		{			
			// Index i here and index i in name_select below refer to the same character, so the
			// two lists must keep the same order.
			string[] monster_name = 
			{
				"魔王娘",
				"女騎士",
				"冒険者",
				"戦士",
				"格闘家",
				"獣人族",
				"魔術師",
				"剣士",
				"ガンマン",
				"サムライ",
				"アサシン",
				"錬金術師",
				"女神",
				"ビーストテイマー",
				"海賊",
				"ネクロマンサー",
				"プリ―スト",
				"グラディエーター"};
			
			int[] name_select = 
			{
				MainStatusMaster.MaouMusume_Level,
				MainStatusMaster.OnnaKisi_Level,
				MainStatusMaster.Boukensya_Level,
				MainStatusMaster.Senshi_Level,
				MainStatusMaster.Kakutouka_Level,
				MainStatusMaster.Juujinzoku_Level,
				MainStatusMaster.Majutushi_Level,
				MainStatusMaster.Kenshi_Level,
				MainStatusMaster.Ganman_Level,
				MainStatusMaster.Samurai_Level,
				MainStatusMaster.Asashin_Level,
				MainStatusMaster.Renkinjutushi_Level,
				MainStatusMaster.Megami_Level,
				
			MainStatusMaster.Bisutoteima_Level,
				MainStatusMaster.Kaizoku_Level,
				MainStatusMaster.Nekuromansa_Level,
				MainStatusMaster.Purisuto_Level,
				MainStatusMaster.Guradelieta_Level
			};
			
			int select_count = 0;
			byte[] flag = new byte[name_select.Length];
			
			int flag_count = 0;
			
			// select_count counts characters with a level from 1 to 999, which can receive the
			// bonus; flag_count counts every character above level 0. For example, levels 5, 3, 0,
			// 1200, 7 and the rest 0 give select_count 3 and flag_count 4.
			for(int i = 0; i < name_select.Length; i++)
			{
				if(name_select[i] > 0 && name_select[i] < 1000)
				{
					select_count++;
					flag[i] = 1;
				}
				
				if(name_select[i] > 0){
					flag_count++;
				}
			}
			
			// Needs at least one qualifying character and at least six with a level above 0.
			// Otherwise it draws again from 0 to 3 only, so bonus 4 cannot come up in that retry.
			if(select_count == 0 || flag_count < 6){
				Movie_Bonus_Select (Random.Range (0, 4));
				break;
			}
			
			// Packs the qualifying names and their original indices into parallel arrays, so one
			// random index selects both.
			string[] name_compare = new string[select_count];
			int[] index_compare = new int[select_count];
			int compare_count = 0;
			
			for(int i = 0; i < name_select.Length; i++)
			{
				if(flag[i] == 1)
				{
					name_compare[compare_count] = monster_name[i];
					index_compare[compare_count] = i;
					
					compare_count++;
				}
			}
			
			int name_compare_select = Random.Range(0,name_compare.Length);
			
			// movie_name_set holds the picked character's own number in the full 18-name list. For
			// example, if only characters 0, 2 and 5 qualify, a pick of 1 stores 2, the number of
			// the name shown. LevelUp_5_Button later receives this value.
			movie_name_set = index_compare[name_compare_select];
			movie_name_string = name_compare[name_compare_select];
			
			Menu_Movie_Text[0].text = "動画を視聴すると\n『" + movie_name_string + "のレベルが5上昇』";

			break;
		}
		}
	}
	/// <summary>
	/// Plays the movie if one is ready and applies the chosen bonus; otherwise shows a failure
	/// message.
	/// </summary>
	public void Movie_Yes_Button()
	{		
		// The reward is applied right here once the play call is made, not in a callback after the
		// movie ends.
		if(_AdfurikunMovieRewardUtility.isPreparedMovieReward (movie_reward_str)){

			_AdfurikunMovieRewardUtility.playMovieReward(movie_reward_str);

			// Replaces the offer panel (1) with the result panel (2); the shared backdrop (0)
			// stays on.
			Menu_Movie_Obj[1].SetActive(false);
			Menu_Movie_Obj[2].SetActive(true);
			switch(movie_select_count)
			{
			case 0:
			{
				
				// Passes the main character's attack and the fixed 1000 to CoinGetMovie and shows
				// the returned amount formatted by TextSplit.
				decimal coin_get = _CoinGetMaster.CoinGetMovie(MainStatusMaster.MaouMusume_Attack,1000);
				
				Menu_Movie_Text[1].text = "『" + TextAllPreview.TextSplit(coin_get) + "コイン獲得』";

				break;
			}
			case 1: 
				_SkillCoolDownSystem.SkillCoolDownReset();
				Menu_Movie_Text[1].text = "『全スキル使用可能』";
				break;
			case 2: 
				// Refills the gauge by setting it to fullattack_ability truncated to an int.
				FullAttackModeSystem.full_attack_gage_bar = (int)MainStatusMaster.fullattack_ability;
				Menu_Movie_Text[1].text = "『全力攻撃ゲージ全回復』";
				break;
			case 3:
				// The fairy is not spawned here; Movie_Close_Button spawns it when the result
				// panel closes.
				fairy_flag = true;
				Menu_Movie_Text[1].text = "『妖精出現！』";
				break;
			case 4:
				
				_MainStatusMaster.LevelUp_5_Button(movie_name_set);

				Menu_Movie_Text[1].text = "『" + movie_name_string + "のレベルが5上昇』";
				
				break;
			}
			
			Screen.orientation = ScreenOrientation.Portrait;
		}
		else{

			// Clears any pending fairy, shows the failure text in the result panel, and
			// re-initializes the movie reward so a later try can find a movie ready.
			fairy_flag = false;

			Menu_Movie_Obj[1].SetActive(false);
			Menu_Movie_Obj[2].SetActive(true);
			Menu_Movie_Text[1].text = "再生失敗";
			_AdfurikunMovieRewardUtility.initializeMovieReward (movie_reward_str);
		}
	}
	
	/// <summary>
	/// Declines the offer: hides the panels, allows game taps, starts the 300-second icon wait from
	/// 0, and resumes BGM and ColStart.
	/// </summary>
	public void Movie_No_Button()
	{
		Menu_Movie_Obj[0].SetActive(false);
		Menu_Movie_Obj[1].SetActive(false);
		_MainAttackMaster.touch_menu_flag = false;
		
		movie_icon_idle_time = 0;
		StartCoroutine(MovieIconNoIdle());
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		BGM_AudioSource.Play();
		
		_MainStatusMaster.ColStart();
	}
	
	/// <summary>
	/// Same restore steps as Movie_No_Button, applied to the result panel, followed by bonus 3's
	/// delayed effect and a save.
	/// </summary>
	public void Movie_Close_Button()
	{
		Menu_Movie_Obj[0].SetActive(false);
		Menu_Movie_Obj[2].SetActive(false);
		_MainAttackMaster.touch_menu_flag = false;
		
		movie_icon_idle_time = 0;
		StartCoroutine(MovieIconNoIdle());
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		BGM_AudioSource.Play();
		
		_MainStatusMaster.ColStart();

		// Bonus 3 spawns the fairy only now, by setting its timers, and only if the play succeeded
		// and set fairy_flag.
		switch(movie_select_count)
		{
		case 3: 
			if(fairy_flag)
			{
				FairyMasterSystem.fairy_time_count = 1200;
				FairyMasterSystem.fairy_idle = 1000;
			}
			break;
		}

		SaveSystemMaster.Save();
	}

	/// <summary>
	/// Hides the movie icon. If the network is reachable, it adds one to movie_icon_idle_time each
	/// second until the count reaches 300, then shows the icon; WaitForSeconds follows
	/// Time.timeScale. With no network it stops with movie_net_flag false and the icon stays hidden
	/// until Update restarts it.
	/// </summary>
	IEnumerator MovieIconNoIdle()
	{
		Menu_Movie_Icon.SetActive(false);
		
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			while(movie_icon_idle_time < 300){
				yield return new WaitForSeconds(1);
				movie_icon_idle_time++;
			}
			
			Menu_Movie_Icon.SetActive(true);
		}
		else{
			movie_net_flag = false;
		}
	}

	/// <summary>
	/// Restarts the icon wait once the network returns after MovieIconNoIdle gave up. Resetting the
	/// flag first keeps this to one restart per outage.
	/// </summary>
	void Update(){
		if(!movie_net_flag && Application.internetReachability != NetworkReachability.NotReachable){
			movie_net_flag = true;
			StartCoroutine(MovieIconNoIdle());
		}
	}
	
	/// <summary>
	/// Freezes game time, then runs Share, which sets timeScale back to 1 when it finishes.
	/// </summary>
	public void OnPushShare_Button()
	{
		Time.timeScale = 0;
		
		StartCoroutine(Share());
	}
	
	IEnumerator Share()
	{
		// The screenshot is requested and the coroutine waits for the end of the frame before
		// handing over the file path. WaitForEndOfFrame still completes with timeScale at 0, and
		// the relative file name ends up under persistentDataPath, which is where texture_url
		// points.
		Application.CaptureScreenshot ("screenShot.png");
		
		yield return new WaitForEndOfFrame();

		// The count shown in the message is MainStatusMaster.date_value_2.
		string text = "魔王の娘が勇者に！？ 魔族を " + MainStatusMaster.date_value_2 + " 体 撃破した。"
			+ "\n"
			+ "iOS:https://ios.app.example" + "\n"
			+ "Android:https://android.app.example" + "\n"
			+ "#魔王の娘は勇者になります。";

		// The share call gets an empty url, so the store links travel inside the text instead.
		string url = string.Empty;

		string texture_url = Application.persistentDataPath + "/screenShot.png";
		
		SocialConnector.Share (text, url, texture_url);

		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Closes whatever menu_set_scene names and calls MenuActiveOff to remove the dimming and
	/// arrows. The three subpages of Other only return to Other's first page and switch the scene
	/// back to Other, so a second close leaves the menu.
	/// </summary>
	public void Menu_Close_Button()
	{		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
		
		switch(menu_set_scene)
		{
		case MenuScene.Level: 
			Menu[0].SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Skill:
			Menu[1].SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Item:
			Menu[2].SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Privilege:
			Menu[3].SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Date:
			Menu[4].SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Other:
			Menu[5].SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Other_Credit:
			Menu_05[0].SetActive(true);
			Menu_05_Credit.SetActive(false);
			menu_set_scene = MenuScene.Other;
			break;
		case MenuScene.Other_Tutorial:
			Menu_05[0].SetActive(true);
			Menu_05_Tutorial.SetActive(false);
			menu_set_scene = MenuScene.Other;
			break;
		case MenuScene.Other_Story:
			Menu_05[0].SetActive(true);
			Menu_05_Story.SetActive(false);
			menu_set_scene = MenuScene.Other;
			break;
		case MenuScene.BackGround:
			Menu_BackGround.SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.AudioSelect:
			Menu_AudioSelect_Obj.SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Setting:
			Menu_Setting_Obj.SetActive(false);
			MenuActiveOff();
			break;
		case MenuScene.Trophy:
			Menu_Trophy_Obj.SetActive(false);
			MenuActiveOff();
			break;
		}
	}
	
	/// <summary>
	/// Called by the arrow buttons. Because ArrowButtonSet hides an arrow at the end it points to,
	/// the counters stay between 0 and their max.
	/// </summary>
	public void Menu_Right_Button()
	{
		MenuSelectSetView(true);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	public void Menu_Left_Button()
	{
		MenuSelectSetView(false);
		
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
	
	/// <summary>
	/// Undoes what every Open button set: game taps are allowed again, and the dimming, page label
	/// and all three arrows are hidden.
	/// </summary>
	private void MenuActiveOff()
	{
		_MainAttackMaster.touch_menu_flag = false;
		BlackBackGround.SetActive(false);
		PageText_Obj.SetActive(false);
		CloseArrow.SetActive(false);
		RightArrow.SetActive(false);
		LeftArrow.SetActive(false);
	}
	
	/// <summary>
	/// Moves the open panel's counter by +1 or -1, then refreshes the label, the arrows and the
	/// visible page. Nothing here clamps the counter; the bounds come from the hidden arrows.
	/// Single-page panels and the Other subpages fall into empty cases, so nothing changes for
	/// them.
	/// </summary>
	private void MenuSelectSetView(bool right)
	{
		int select = 1;
		
		if(right)
		{
			select = 1;
		}
		else
		{
			select = -1;
		}
		
		switch(menu_set_scene)
		{
		case MenuScene.Level:
			level_page_count = level_page_count + select;
			PageText_Text.text = (level_page_count+1) + " / " + (level_page_count_max+1);
			ArrowButtonSet(level_page_count, level_page_count_max);
			MenuSelectActiveSet(Menu_00, level_page_count, level_page_count_max, right);
			break;
		case MenuScene.Skill:
			skill_page_count = skill_page_count + select;
			PageText_Text.text = (skill_page_count+1) + " / " + (skill_page_count_max+1);
			ArrowButtonSet(skill_page_count, skill_page_count_max);
			MenuSelectActiveSet(Menu_01, skill_page_count, skill_page_count_max, right);
			break;
		case MenuScene.Item:
			item_page_count = item_page_count + select;
			PageText_Text.text = (item_page_count+1) + " / " + (item_page_count_max+1);
			ArrowButtonSet(item_page_count, item_page_count_max);
			MenuSelectActiveSet(Menu_02, item_page_count, item_page_count_max, right);
			break;
		case MenuScene.Privilege:
			privilege_page_count = privilege_page_count + select;
			PageText_Text.text = (privilege_page_count+1) + " / " + (privilege_page_count_max+1);
			ArrowButtonSet(privilege_page_count, privilege_page_count_max);
			MenuSelectActiveSet(Menu_03, privilege_page_count, privilege_page_count_max, right);
			break;
		case MenuScene.Date:
			date_page_count = date_page_count + select;
			PageText_Text.text = (date_page_count+1) + " / " + (date_page_count_max+1);
			ArrowButtonSet(date_page_count, date_page_count_max);
			MenuSelectActiveSet(Menu_04, date_page_count, date_page_count_max, right);
			break;
		case MenuScene.Other:
			
			break;
		case MenuScene.BackGround:
			
			break;
		case MenuScene.AudioSelect:
			
			break;
		case MenuScene.Setting:
			
			break;
		case MenuScene.Trophy:
			
			break;
		}
	}
	
	/// <summary>
	/// The close arrow always shows; the right arrow shows while page &lt; page_max and the left
	/// arrow while page &gt; 0. Page 0 of max 2 shows only right, page 1 shows both, and page 2
	/// shows only left.
	/// </summary>
	private void ArrowButtonSet(int page, int page_max)
	{
		CloseArrow.SetActive(true);
		
		if(page < page_max){
			RightArrow.SetActive(true);
		}
		else{
			RightArrow.SetActive(false);
		}
		
		if(page == 0){
			LeftArrow.SetActive(false);
		}
		else{
			LeftArrow.SetActive(true);
		}
	}
	/// <summary>
	/// After a page move, shows Obj[page] and hides the page just left: page-1 when moving right,
	/// page+1 when moving left. Moving right from 0 to 1 shows Obj[1] and hides Obj[0].
	/// </summary>
	private void MenuSelectActiveSet(GameObject[] Obj, int page, int page_max, bool right)
	{
		if(right){
			Obj[page].SetActive(true);
			if(page != 0)Obj[page-1].SetActive(false);
		}
		else if(!right){
			Obj[page].SetActive(true);
			if(page != page_max) Obj[page+1].SetActive(false);
		}
	}
	
	/// <summary>
	/// Enables each level, skill and item buy button only if it is still available and affordable:
	/// levels and skills below their master maximum, items not yet owned. The arrays are filled by
	/// fixed index, so LevelUpMenuButton needs at least 18 entries and SkillLevelUpMenuButton at
	/// least 11.
	/// </summary>
	public void MenuButtonActiveCoinDecision()
	{
		int[] level_check = new int[LevelUpMenuButton.Length];
		level_check[0] = MainStatusMaster.MaouMusume_Level;
		level_check[1] = MainStatusMaster.OnnaKisi_Level;
		level_check[2] = MainStatusMaster.Boukensya_Level;
		level_check[3] = MainStatusMaster.Senshi_Level;
		level_check[4] = MainStatusMaster.Kakutouka_Level;
		level_check[5] = MainStatusMaster.Juujinzoku_Level;
		level_check[6] = MainStatusMaster.Majutushi_Level;
		level_check[7] = MainStatusMaster.Kenshi_Level;
		level_check[8] = MainStatusMaster.Ganman_Level;
		level_check[9] = MainStatusMaster.Samurai_Level;
		level_check[10] = MainStatusMaster.Asashin_Level;
		level_check[11] = MainStatusMaster.Renkinjutushi_Level;
		level_check[12] = MainStatusMaster.Megami_Level;
		level_check[13] = MainStatusMaster.Bisutoteima_Level;
		level_check[14] = MainStatusMaster.Kaizoku_Level;
		level_check[15] = MainStatusMaster.Nekuromansa_Level;
		level_check[16] = MainStatusMaster.Purisuto_Level;
		level_check[17] = MainStatusMaster.Guradelieta_Level;
		
		decimal[] level_coin_compare = new decimal[LevelUpMenuButton.Length];
		level_coin_compare[0] = MainStatusMaster.MaouMusume_LevelUp_Coin;
		level_coin_compare[1] = MainStatusMaster.OnnaKisi_LevelUp_Coin;
		level_coin_compare[2] = MainStatusMaster.Boukensya_LevelUp_Coin;
		level_coin_compare[3] = MainStatusMaster.Senshi_LevelUp_Coin;
		level_coin_compare[4] = MainStatusMaster.Kakutouka_LevelUp_Coin;
		level_coin_compare[5] = MainStatusMaster.Juujinzoku_LevelUp_Coin;
		level_coin_compare[6] = MainStatusMaster.Majutushi_LevelUp_Coin;
		level_coin_compare[7] = MainStatusMaster.Kenshi_LevelUp_Coin;
		level_coin_compare[8] = MainStatusMaster.Ganman_LevelUp_Coin;
		level_coin_compare[9] = MainStatusMaster.Samurai_LevelUp_Coin;
		level_coin_compare[10] = MainStatusMaster.Asashin_LevelUp_Coin;
		level_coin_compare[11] = MainStatusMaster.Renkinjutushi_LevelUp_Coin;
		level_coin_compare[12] = MainStatusMaster.Megami_LevelUp_Coin;
		level_coin_compare[13] = MainStatusMaster.Bisutoteima_LevelUp_Coin;
		level_coin_compare[14] = MainStatusMaster.Kaizoku_LevelUp_Coin;
		level_coin_compare[15] = MainStatusMaster.Nekuromansa_LevelUp_Coin;
		level_coin_compare[16] = MainStatusMaster.Purisuto_LevelUp_Coin;
		level_coin_compare[17] = MainStatusMaster.Guradelieta_LevelUp_Coin;
		
		int[] skill_level_check = new int[SkillLevelUpMenuButton.Length];
		skill_level_check[0] = MainStatusMaster.Skill_Level_0;
		skill_level_check[1] = MainStatusMaster.Skill_Level_1;
		skill_level_check[2] = MainStatusMaster.Skill_Level_2;
		skill_level_check[3] = MainStatusMaster.Skill_Level_3;
		skill_level_check[4] = MainStatusMaster.Skill_Level_4;
		skill_level_check[5] = MainStatusMaster.Skill_Level_5;
		skill_level_check[6] = MainStatusMaster.Skill_Level_6;
		skill_level_check[7] = MainStatusMaster.Skill_Level_7;
		skill_level_check[8] = MainStatusMaster.Skill_Level_8;
		skill_level_check[9] = MainStatusMaster.Skill_Level_9;
		skill_level_check[10] = MainStatusMaster.Skill_Level_10;
		
		decimal[] skill_level_coin_compare = new decimal[SkillLevelUpMenuButton.Length];
		skill_level_coin_compare[0] = MainStatusMaster.Skill_LevelUp_Coin_0;
		skill_level_coin_compare[1] = MainStatusMaster.Skill_LevelUp_Coin_1;
		skill_level_coin_compare[2] = MainStatusMaster.Skill_LevelUp_Coin_2;
		skill_level_coin_compare[3] = MainStatusMaster.Skill_LevelUp_Coin_3;
		skill_level_coin_compare[4] = MainStatusMaster.Skill_LevelUp_Coin_4;
		skill_level_coin_compare[5] = MainStatusMaster.Skill_LevelUp_Coin_5;
		skill_level_coin_compare[6] = MainStatusMaster.Skill_LevelUp_Coin_6;
		skill_level_coin_compare[7] = MainStatusMaster.Skill_LevelUp_Coin_7;
		skill_level_coin_compare[8] = MainStatusMaster.Skill_LevelUp_Coin_8;
		skill_level_coin_compare[9] = MainStatusMaster.Skill_LevelUp_Coin_9;
		skill_level_coin_compare[10] = MainStatusMaster.Skill_LevelUp_Coin_10;
		
		// 108 flags in 18 groups of six, in group order: entry g*6+k reads _g_ItemFlag_k, so entry
		// 20 is _3_ItemFlag_2. ItemFlag_Coin, ItemMenuButton and SoldOut must follow the same
		// order.
		int[] ItemFlag = 
		{
			MainStatusMaster._0_ItemFlag_0, MainStatusMaster._0_ItemFlag_1, MainStatusMaster._0_ItemFlag_2, MainStatusMaster._0_ItemFlag_3, MainStatusMaster._0_ItemFlag_4, MainStatusMaster._0_ItemFlag_5,
			MainStatusMaster._1_ItemFlag_0, MainStatusMaster._1_ItemFlag_1, MainStatusMaster._1_ItemFlag_2, MainStatusMaster._1_ItemFlag_3, MainStatusMaster._1_ItemFlag_4, MainStatusMaster._1_ItemFlag_5,
			MainStatusMaster._2_ItemFlag_0, MainStatusMaster._2_ItemFlag_1, MainStatusMaster._2_ItemFlag_2, MainStatusMaster._2_ItemFlag_3, MainStatusMaster._2_ItemFlag_4, MainStatusMaster._2_ItemFlag_5,
			MainStatusMaster._3_ItemFlag_0, MainStatusMaster._3_ItemFlag_1, MainStatusMaster._3_ItemFlag_2, MainStatusMaster._3_ItemFlag_3, MainStatusMaster._3_ItemFlag_4, MainStatusMaster._3_ItemFlag_5,
			MainStatusMaster._4_ItemFlag_0, MainStatusMaster._4_ItemFlag_1, MainStatusMaster._4_ItemFlag_2, MainStatusMaster._4_ItemFlag_3, MainStatusMaster._4_ItemFlag_4, MainStatusMaster._4_ItemFlag_5,
			MainStatusMaster._5_ItemFlag_0, MainStatusMaster._5_ItemFlag_1, MainStatusMaster._5_ItemFlag_2, MainStatusMaster._5_ItemFlag_3, MainStatusMaster._5_ItemFlag_4, MainStatusMaster._5_ItemFlag_5,
			MainStatusMaster._6_ItemFlag_0, MainStatusMaster._6_ItemFlag_1, MainStatusMaster._6_ItemFlag_2, MainStatusMaster._6_ItemFlag_3, MainStatusMaster._6_ItemFlag_4, MainStatusMaster._6_ItemFlag_5,
			MainStatusMaster._7_ItemFlag_0, MainStatusMaster._7_ItemFlag_1, MainStatusMaster._7_ItemFlag_2, MainStatusMaster._7_ItemFlag_3, MainStatusMaster._7_ItemFlag_4, MainStatusMaster._7_ItemFlag_5,
			MainStatusMaster._8_ItemFlag_0, MainStatusMaster._8_ItemFlag_1, MainStatusMaster._8_ItemFlag_2, MainStatusMaster._8_ItemFlag_3, MainStatusMaster._8_ItemFlag_4, MainStatusMaster._8_ItemFlag_5,
			MainStatusMaster._9_ItemFlag_0, MainStatusMaster._9_ItemFlag_1, MainStatusMaster._9_ItemFlag_2, MainStatusMaster._9_ItemFlag_3, MainStatusMaster._9_ItemFlag_4, MainStatusMaster._9_ItemFlag_5,
			MainStatusMaster._10_ItemFlag_0, MainStatusMaster._10_ItemFlag_1, MainStatusMaster._10_ItemFlag_2, MainStatusMaster._10_ItemFlag_3, MainStatusMaster._10_ItemFlag_4, MainStatusMaster._10_ItemFlag_5,
			MainStatusMaster._11_ItemFlag_0, MainStatusMaster._11_ItemFlag_1, MainStatusMaster._11_ItemFlag_2, MainStatusMaster._11_ItemFlag_3, MainStatusMaster._11_ItemFlag_4, MainStatusMaster._11_ItemFlag_5,
			MainStatusMaster._12_ItemFlag_0, MainStatusMaster._12_ItemFlag_1, MainStatusMaster._12_ItemFlag_2, MainStatusMaster._12_ItemFlag_3, MainStatusMaster._12_ItemFlag_4, MainStatusMaster._12_ItemFlag_5,
			MainStatusMaster._13_ItemFlag_0, MainStatusMaster._13_ItemFlag_1, MainStatusMaster._13_ItemFlag_2, MainStatusMaster._13_ItemFlag_3, MainStatusMaster._13_ItemFlag_4, MainStatusMaster._13_ItemFlag_5,
			MainStatusMaster._14_ItemFlag_0, MainStatusMaster._14_ItemFlag_1, MainStatusMaster._14_ItemFlag_2, MainStatusMaster._14_ItemFlag_3, MainStatusMaster._14_ItemFlag_4, MainStatusMaster._14_ItemFlag_5,
			MainStatusMaster._15_ItemFlag_0, MainStatusMaster._15_ItemFlag_1, MainStatusMaster._15_ItemFlag_2, MainStatusMaster._15_ItemFlag_3, MainStatusMaster._15_ItemFlag_4, MainStatusMaster._15_ItemFlag_5,
			MainStatusMaster._16_ItemFlag_0, MainStatusMaster._16_ItemFlag_1, MainStatusMaster._16_ItemFlag_2, MainStatusMaster._16_ItemFlag_3, MainStatusMaster._16_ItemFlag_4, MainStatusMaster._16_ItemFlag_5,
			MainStatusMaster._17_ItemFlag_0, MainStatusMaster._17_ItemFlag_1, MainStatusMaster._17_ItemFlag_2, MainStatusMaster._17_ItemFlag_3, MainStatusMaster._17_ItemFlag_4, MainStatusMaster._17_ItemFlag_5
		};
		
		decimal[] ItemFlag_Coin = 
		{
			MainStatusMaster._0_Item_Get_Coin_0, MainStatusMaster._0_Item_Get_Coin_1, MainStatusMaster._0_Item_Get_Coin_2, MainStatusMaster._0_Item_Get_Coin_3, MainStatusMaster._0_Item_Get_Coin_4, MainStatusMaster._0_Item_Get_Coin_5,
			MainStatusMaster._1_Item_Get_Coin_0, MainStatusMaster._1_Item_Get_Coin_1, MainStatusMaster._1_Item_Get_Coin_2, MainStatusMaster._1_Item_Get_Coin_3, MainStatusMaster._1_Item_Get_Coin_4, MainStatusMaster._1_Item_Get_Coin_5,
			MainStatusMaster._2_Item_Get_Coin_0, MainStatusMaster._2_Item_Get_Coin_1, MainStatusMaster._2_Item_Get_Coin_2, MainStatusMaster._2_Item_Get_Coin_3, MainStatusMaster._2_Item_Get_Coin_4, MainStatusMaster._2_Item_Get_Coin_5,
			MainStatusMaster._3_Item_Get_Coin_0, MainStatusMaster._3_Item_Get_Coin_1, MainStatusMaster._3_Item_Get_Coin_2, MainStatusMaster._3_Item_Get_Coin_3, MainStatusMaster._3_Item_Get_Coin_4, MainStatusMaster._3_Item_Get_Coin_5,
			MainStatusMaster._4_Item_Get_Coin_0, MainStatusMaster._4_Item_Get_Coin_1, MainStatusMaster._4_Item_Get_Coin_2, MainStatusMaster._4_Item_Get_Coin_3, MainStatusMaster._4_Item_Get_Coin_4, MainStatusMaster._4_Item_Get_Coin_5,
			MainStatusMaster._5_Item_Get_Coin_0, MainStatusMaster._5_Item_Get_Coin_1, MainStatusMaster._5_Item_Get_Coin_2, MainStatusMaster._5_Item_Get_Coin_3, MainStatusMaster._5_Item_Get_Coin_4, MainStatusMaster._5_Item_Get_Coin_5,
			MainStatusMaster._6_Item_Get_Coin_0, MainStatusMaster._6_Item_Get_Coin_1, MainStatusMaster._6_Item_Get_Coin_2, MainStatusMaster._6_Item_Get_Coin_3, MainStatusMaster._6_Item_Get_Coin_4, MainStatusMaster._6_Item_Get_Coin_5,
			MainStatusMaster._7_Item_Get_Coin_0, MainStatusMaster._7_Item_Get_Coin_1, MainStatusMaster._7_Item_Get_Coin_2, MainStatusMaster._7_Item_Get_Coin_3, MainStatusMaster._7_Item_Get_Coin_4, MainStatusMaster._7_Item_Get_Coin_5,
			MainStatusMaster._8_Item_Get_Coin_0, MainStatusMaster._8_Item_Get_Coin_1, MainStatusMaster._8_Item_Get_Coin_2, MainStatusMaster._8_Item_Get_Coin_3, MainStatusMaster._8_Item_Get_Coin_4, MainStatusMaster._8_Item_Get_Coin_5,
			MainStatusMaster._9_Item_Get_Coin_0, MainStatusMaster._9_Item_Get_Coin_1, MainStatusMaster._9_Item_Get_Coin_2, MainStatusMaster._9_Item_Get_Coin_3, MainStatusMaster._9_Item_Get_Coin_4, MainStatusMaster._9_Item_Get_Coin_5,
			MainStatusMaster._10_Item_Get_Coin_0, MainStatusMaster._10_Item_Get_Coin_1, MainStatusMaster._10_Item_Get_Coin_2, MainStatusMaster._10_Item_Get_Coin_3, MainStatusMaster._10_Item_Get_Coin_4, MainStatusMaster._10_Item_Get_Coin_5,
			MainStatusMaster._11_Item_Get_Coin_0, MainStatusMaster._11_Item_Get_Coin_1, MainStatusMaster._11_Item_Get_Coin_2, MainStatusMaster._11_Item_Get_Coin_3, MainStatusMaster._11_Item_Get_Coin_4, MainStatusMaster._11_Item_Get_Coin_5,
			MainStatusMaster._12_Item_Get_Coin_0, MainStatusMaster._12_Item_Get_Coin_1, MainStatusMaster._12_Item_Get_Coin_2, MainStatusMaster._12_Item_Get_Coin_3, MainStatusMaster._12_Item_Get_Coin_4, MainStatusMaster._12_Item_Get_Coin_5,
			MainStatusMaster._13_Item_Get_Coin_0, MainStatusMaster._13_Item_Get_Coin_1, MainStatusMaster._13_Item_Get_Coin_2, MainStatusMaster._13_Item_Get_Coin_3, MainStatusMaster._13_Item_Get_Coin_4, MainStatusMaster._13_Item_Get_Coin_5,
			MainStatusMaster._14_Item_Get_Coin_0, MainStatusMaster._14_Item_Get_Coin_1, MainStatusMaster._14_Item_Get_Coin_2, MainStatusMaster._14_Item_Get_Coin_3, MainStatusMaster._14_Item_Get_Coin_4, MainStatusMaster._14_Item_Get_Coin_5,
			MainStatusMaster._15_Item_Get_Coin_0, MainStatusMaster._15_Item_Get_Coin_1, MainStatusMaster._15_Item_Get_Coin_2, MainStatusMaster._15_Item_Get_Coin_3, MainStatusMaster._15_Item_Get_Coin_4, MainStatusMaster._15_Item_Get_Coin_5,
			MainStatusMaster._16_Item_Get_Coin_0, MainStatusMaster._16_Item_Get_Coin_1, MainStatusMaster._16_Item_Get_Coin_2, MainStatusMaster._16_Item_Get_Coin_3, MainStatusMaster._16_Item_Get_Coin_4, MainStatusMaster._16_Item_Get_Coin_5,
			MainStatusMaster._17_Item_Get_Coin_0, MainStatusMaster._17_Item_Get_Coin_1, MainStatusMaster._17_Item_Get_Coin_2, MainStatusMaster._17_Item_Get_Coin_3, MainStatusMaster._17_Item_Get_Coin_4, MainStatusMaster._17_Item_Get_Coin_5
		};
		
		for(int i = 0; i < LevelUpMenuButton.Length; i++)
		{
			// A capped character stays disabled whatever the coins. Otherwise the button is
			// enabled when the cost is at most CoinGetMaster.coin, so an exact match counts as
			// affordable.
			if(level_check[i] < MainStatusMaster.master_level_max_get)
			{
				if(level_coin_compare[i] > CoinGetMaster.coin){
					LevelUpMenuButton[i].interactable = false;
				}
				else{
					LevelUpMenuButton[i].interactable = true;
				}
			}
			else{
				LevelUpMenuButton[i].interactable = false;
			}
		}
		
		for(int i = 0; i < SkillLevelUpMenuButton.Length; i++)
		{
			if(skill_level_check[i] < MainStatusMaster.master_skill_level_max_get)
			{
				if(skill_level_coin_compare[i] > CoinGetMaster.coin){
					SkillLevelUpMenuButton[i].interactable = false;
				}
				else{
					SkillLevelUpMenuButton[i].interactable = true;
				}
			}
			else{
				SkillLevelUpMenuButton[i].interactable = false;
			}
		}
		
		for(int i = 0; i < ItemMenuButton.Length; i++)
		{
			// Flag 0 means not yet obtained. Any other value disables the button and shows its
			// sold-out mark, and nothing here hides that mark again.
			if(ItemFlag[i] == 0)
			{
				if(ItemFlag_Coin[i] > CoinGetMaster.coin){
					ItemMenuButton[i].interactable = false;
				}
				else{
					ItemMenuButton[i].interactable = true;
				}
			}
			else
			{
				ItemMenuButton[i].interactable = false;
				
				SoldOut[i].SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Enables each of the six privilege buttons when it is unbought, affordable in diamonds and
	/// useful in the current game state.
	/// </summary>
	public void MenuButtonActiveDiamondDecision()
	{
		// Diamond price of each privilege, by index.
		int[] diamond_compare = 
		{
			120,
			100,
			100,
			100,
			80,
			200
		};
		
		bool[] privilege_flag = 
		{
			MainStatusMaster.privilege_flag_00,
			MainStatusMaster.privilege_flag_01,
			MainStatusMaster.privilege_flag_02,
			MainStatusMaster.privilege_flag_03,
			MainStatusMaster.privilege_flag_04,
			MainStatusMaster.privilege_flag_05
		};
		
		for(int i = 0; i < diamond_compare.Length; i++)
		{
			// Privilege 2 is disabled while skill_invocation_flag_count_set is 0, and privilege 3
			// while the full-attack max flag is set. Each i++ moves to the next index within the
			// same pass, so the general check below applies to that index instead. With both
			// conditions true at i=2, buttons 2 and 3 are disabled, this pass handles 4, and the
			// loop continues at 5.
			if(i == 2 && _SkillCoolDownSystem.skill_invocation_flag_count_set == 0){
				PrivilegeMenuButton[2].interactable = false;
				i++;
			}

			if(i == 3 && FullAttackModeSystem.full_attack_gage_max_flag != 0){
				PrivilegeMenuButton[3].interactable = false;
				i++;
			}
			// Bought privileges stay disabled; the rest need price <= diamonds. With 100 diamonds,
			// prices 100 and 80 are enabled but 120 and 200 are not.
			if(!privilege_flag[i])
			{
				if(diamond_compare[i] > DiamondGetMaster.diamond){
					PrivilegeMenuButton[i].interactable = false;
				}
				else{
					PrivilegeMenuButton[i].interactable = true;
				}
			}
			else{
				PrivilegeMenuButton[i].interactable = false;
			}
		}
	}
	
	/// <summary>
	/// Pays a trophy's diamonds once. It needs the network check in ErrorWindowOpen to pass and
	/// ignores an index already claimed; value must be 0 to 39.
	/// </summary>
	public void TrophyDiamondGet_Button(int value)
	{
		if(!ErrorWindowOpen())return;
		
		if(trophy_diamond_get_flag[value] == 0)
		{
			trophy_diamond_get_flag[value] = 1;
			
			TrophyDiamondGetButton[value].interactable = false;
			
			MasterAudioSet.AudioSelectSystemGet_SE(4);
			
			// The reward depends on value % 5, the trophy's place within its group of five: 0
			// gives 5, 1 gives 15, 2 gives 30, 3 gives 50, 4 gives 100. Trophy 17 (17 % 5 = 2)
			// pays 30.
			switch(value)
			{
			case 0: 
			case 5:
			case 10:
			case 15:
			case 20:
			case 25:
			case 30:
			case 35:
				_DiamondGetMaster.DiamondGet(5);
				break;
			case 1: 
			case 6:
			case 11:
			case 16:
			case 21:
			case 26:
			case 31:
			case 36:
				_DiamondGetMaster.DiamondGet(15);
				break;
			case 2: 
			case 7:
			case 12:
			case 17:
			case 22:
			case 27:
			case 32:
			case 37:
				_DiamondGetMaster.DiamondGet(30);
				break;
			case 3: 
			case 8:
			case 13:
			case 18:
			case 23:
			case 28:
			case 33:
			case 38:
				_DiamondGetMaster.DiamondGet(50);
				break;
			case 4: 
			case 9:
			case 14:
			case 19:
			case 24:
			case 29:
			case 34:
			case 39:
				_DiamondGetMaster.DiamondGet(100);
				break;
			}
			
			// New diamonds can make privileges affordable, so their buttons, the trophy display
			// and the store's count are all refreshed.
			MenuButtonActiveDiamondDecision();
			TrophyGetActive();
			
			_ItemStoreCloudSystem.SetItemCountButton(DiamondGetMaster.diamond);
		}
	}

	/// <summary>
	/// Treats the 40 trophies as eight groups of five; each pass of i handles place i in every
	/// group, at index i+5g. Group thresholds in TrophyStatus are compared with date_value_1, _2,
	/// _3, _4, _5, stage, date_value_8 and date_value_0, in that order. An unclaimed trophy becomes
	/// claimable once its threshold is at most the counter; a claimed one is disabled and labelled
	/// as obtained.
	/// </summary>
	public void TrophyGetActive()
	{
		for(int i = 0; i < 5; i++){
			if(trophy_diamond_get_flag[i]==0){
				// Reaching the threshold also shows TrophyGet_Obj. Below it only the button is
				// disabled, and the mark is left as it was.
				if(MainStatusMaster.TrophyStatus[i] <= MainStatusMaster.date_value_1){
					TrophyDiamondGetButton[i].interactable = true;
					TrophyGet_Obj[i].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i].interactable = false;
				
				TrophyGet_Text[i].text = "入手済み";
				
				TrophyGet_Obj[i].SetActive(true);
			}
			
			if(trophy_diamond_get_flag[i+5]==0){
				if(MainStatusMaster.TrophyStatus[i+5] <= MainStatusMaster.date_value_2){
					TrophyDiamondGetButton[i+5].interactable = true;
					TrophyGet_Obj[i+5].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+5].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+5].interactable = false;
				
				TrophyGet_Text[i+5].text = "入手済み";
				
				TrophyGet_Obj[i+5].SetActive(true);
			}
			
			if(trophy_diamond_get_flag[i+10]==0){
				if(MainStatusMaster.TrophyStatus[i+10] <= MainStatusMaster.date_value_3){
					TrophyDiamondGetButton[i+10].interactable = true;
					TrophyGet_Obj[i+10].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+10].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+10].interactable = false;
				
				TrophyGet_Text[i+10].text = "入手済み";
				
				TrophyGet_Obj[i+10].SetActive(true);
			}
			
			if(trophy_diamond_get_flag[i+15]==0){
				if(MainStatusMaster.TrophyStatus[i+15] <= MainStatusMaster.date_value_4){
					TrophyDiamondGetButton[i+15].interactable = true;
					TrophyGet_Obj[i+15].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+15].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+15].interactable = false;
				
				TrophyGet_Text[i+15].text = "入手済み";
				
				TrophyGet_Obj[i+15].SetActive(true);
			}
			
			if(trophy_diamond_get_flag[i+20]==0){
				if(MainStatusMaster.TrophyStatus[i+20] <= MainStatusMaster.date_value_5){
					TrophyDiamondGetButton[i+20].interactable = true;
					TrophyGet_Obj[i+20].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+20].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+20].interactable = false;
				
				TrophyGet_Text[i+20].text = "入手済み";
				
				TrophyGet_Obj[i+20].SetActive(true);
			}
			
			if(trophy_diamond_get_flag[i+25]==0){
				if(MainStatusMaster.TrophyStatus[i+25] <= MainStatusMaster.stage){
					TrophyDiamondGetButton[i+25].interactable = true;
					TrophyGet_Obj[i+25].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+25].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+25].interactable = false;
				
				TrophyGet_Text[i+25].text = "入手済み";
				
				TrophyGet_Obj[i+25].SetActive(true);
			}
			
			if(trophy_diamond_get_flag[i+30]==0){
				if(MainStatusMaster.TrophyStatus[i+30] <= MainStatusMaster.date_value_8){
					TrophyDiamondGetButton[i+30].interactable = true;
					TrophyGet_Obj[i+30].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+30].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+30].interactable = false;
				
				TrophyGet_Text[i+30].text = "入手済み";
				
				TrophyGet_Obj[i+30].SetActive(true);
			}

			if(trophy_diamond_get_flag[i+35]==0){
				if(MainStatusMaster.TrophyStatus[i+35] <= MainStatusMaster.date_value_0){
					TrophyDiamondGetButton[i+35].interactable = true;
					TrophyGet_Obj[i+35].SetActive(true);
				}
				else{
					TrophyDiamondGetButton[i+35].interactable = false;
				}
			}
			else{
				TrophyDiamondGetButton[i+35].interactable = false;
				
				TrophyGet_Text[i+35].text = "入手済み";
				
				TrophyGet_Obj[i+35].SetActive(true);
			}
		}

	}

	/// <summary>
	/// Returns false and shows the error window when the device has no network or the store's
	/// net_setting_flag is off; every caller stops on false.
	/// </summary>
	public bool ErrorWindowOpen()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable ||
		   !_ItemStoreCloudSystem.net_setting_flag)
		{
			ErrorWindow.SetActive(true);
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Hides the error window; the window that failed is not reopened.
	/// </summary>
	public void ErrorWindowClose_Button()
	{
		ErrorWindow.SetActive(false);
		MasterAudioSet.AudioSelectSystemGet_SE(2);
	}
}

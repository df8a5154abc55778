/*
 * Runs a charge gauge that, once full, lets the player start a 60-second full-attack mode that
 * counts combos. FullAttackGage_IE fills the gauge each second until full_attack_gage_bar reaches
 * MainStatusMaster.fullattack_ability, then sets full_attack_gage_max_flag to 1 and shows gauge
 * panel 1. FullAttackMax_Button sets the flag to 2 and starts FullAttackMaxDecrease_IE, which
 * drains bar 1 over 60 seconds. A combo of 100 or more then leads to LastAttack_IE; either way,
 * panels, colours and pitch are restored, the flag returns to 0 and charging restarts. The static
 * gauge fields and time outlive any single instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class FullAttackModeSystem : MonoBehaviour
{
	public AudioSource BGM_Audio;
	public SpriteRenderer BackGround_Image_Color;
	public MenuButtonSystemMaster _MenuButtonSystemMaster;
	public MainAttackMaster _MainAttackMaster;
	public GameObject[] FullAttackGage_Master;
	public Image[] FullAttackGageBar;
	public GameObject Combo_Master_Obj;
	public GameObject Combo_Obj;
	private Text Combo_Text;
	private int combo_count;
	public GameObject LastKatIn;
	[HideInInspector]
	public bool full_attack_mode_flag;
	private float full_attack_max_value;
	/// <summary>
	/// Holds 0 while charging, 1 when the gauge is full and ready, and 2 while the mode runs.
	/// </summary>
	public static int full_attack_gage_max_flag = 0;
	public static int full_attack_gage_bar = 0;
	public static System.DateTime fullAttack_dateTime = System.DateTime.Now;
	
	void Awake()
	{
		DOTween.Init();
	}
	
	void Start ()
	{
		Combo_Text = Combo_Obj.GetComponent<Text>();
		
		// ゲージ初期化
		FullAttackGageBar[0].fillAmount = 0;
		FullAttackGageBar[1].fillAmount = 1;
		
		// Credits the time passed since fullAttack_dateTime to the gauge before charging resumes.
		if ( fullAttack_dateTime != System.DateTime.Now ) {
			
			try {
				
				// 時間計算して秒数割り出し
				double TotalSec = (System.DateTime.Now - fullAttack_dateTime).TotalSeconds;
				
				// This adds the whole elapsed seconds plus (int)fullattack_ability. With 30.7 s
				// elapsed, (int)-30.7 is -30, so with an ability of 100 the bar gains 30 + 100 =
				// 130 and is then capped at 100 below.
				full_attack_gage_bar += ((int)(TotalSec * -1) - (int)MainStatusMaster.fullattack_ability) * -1;
				
				full_attack_max_value = ( 1 / MainStatusMaster.fullattack_ability ) * full_attack_gage_bar;
				FullAttackGageBar[0].fillAmount = full_attack_max_value;
				if ( full_attack_gage_bar >= MainStatusMaster.fullattack_ability ) { 
					
					full_attack_gage_bar = (int)MainStatusMaster.fullattack_ability;
					
				}
				
			} catch {
				
				// Any exception during the catch-up leaves the gauge full.
				full_attack_gage_bar = (int)MainStatusMaster.fullattack_ability;
				FullAttackGageBar[0].fillAmount = 1;
				
			}
			
		}
		
		StartCoroutine ( FullAttackGage_IE () );

	}
	
	IEnumerator FullAttackGage_IE ()
	{
		
		while ( full_attack_gage_bar < MainStatusMaster.fullattack_ability ) {
			
			yield return new WaitForSeconds ( 1 );
			// The fill is set between the two additions, so the shown fill trails the bar by the
			// second addition.
			full_attack_gage_bar += MainAttackMaster.SkillAttack_9();
			full_attack_max_value = ( 1 / MainStatusMaster.fullattack_ability ) * full_attack_gage_bar;
			FullAttackGageBar[0].fillAmount = full_attack_max_value;
			full_attack_gage_bar += 1 + _MainAttackMaster.SkillAttack_3_FullAttackMode();
			
		}
		
		full_attack_gage_max_flag = 1;
		
		FullAttackGage_Master[0].SetActive ( false );
		FullAttackGage_Master[1].SetActive ( true );
		MasterAudioSet.AudioSelectSystemGet_SE( 0 );
		
		_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
	}
	
	public void FullAttackMax_Button ()
	{
		MasterAudioSet.AudioSelectGet( 20 );
		FullAttackGage_Master[1].SetActive ( false );
		FullAttackGage_Master[2].SetActive ( true );
		FullAttackGageBar[1].fillAmount = 1;
		full_attack_gage_max_flag = 2;
		
		full_attack_mode_flag = true;
		BackGround_Image_Color.color = new Color32 ( 100 , 100 , 255 , 255 );
		
		Combo_Master_Obj.SetActive ( true );
		combo_count = 0;
		Combo_Text.text = combo_count.ToString();
		
		full_attack_gage_bar = 0;
		
		BGM_Audio.pitch = 1.2f;
		
		StartCoroutine ( FullAttackMaxDecrease_IE () );

	}
	
	IEnumerator FullAttackMaxDecrease_IE ()
	{ 
		
		// Drains one sixtieth per second, so bar 1 runs from 1 down to about 0 across the 60
		// iterations.
		full_attack_max_value = 1f / 60;
		
		for ( int i = 0; i < 60; i++ ) {
			
			yield return new WaitForSeconds ( 1 );
			FullAttackGageBar[1].fillAmount -= full_attack_max_value; 
			
		}
		
		if ( combo_count >= 100 ) {
			
			full_attack_mode_flag = false;
			StartCoroutine ( LastAttack_IE () );
			
		} else {
			
			full_attack_mode_flag = false;
			full_attack_gage_max_flag = 0;
			
			_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
		
			FullAttackGage_Master[2].SetActive ( false );
			FullAttackGage_Master[0].SetActive ( true );
			FullAttackGageBar[0].fillAmount = 0;
			
			BGM_Audio.pitch = 1f;
			Combo_Master_Obj.SetActive ( false );
			BackGround_Image_Color.color = new Color32 ( 255 , 255 , 255 , 255 );
		
			StartCoroutine ( FullAttackGage_IE () );
			
		}
		
	}
	
	IEnumerator LastAttack_IE ()
	{
		
		MasterAudioSet.AudioSelectSystemGet_SE( 1 );
		LastKatIn.SetActive ( true );
		LastKatIn.transform.DOScaleY ( 1 , 0.5f );
		yield return new WaitForSeconds ( 2 ); 
		LastKatIn.transform.DOScaleY( 0 , 0.5f );
		yield return new WaitForSeconds ( 0.5f );
		LastKatIn.SetActive ( false );
		
		Combo_Master_Obj.SetActive ( false );
		
		// Waits for the final attack, given the combo count, to finish before restoring the
		// charging panel.
		yield return StartCoroutine ( _MainAttackMaster.FullAttackMode_LastAttack_IE ( combo_count ) );
		
		FullAttackGage_Master[2].SetActive ( false );
		FullAttackGage_Master[0].SetActive ( true );
		FullAttackGageBar[0].fillAmount = 0;
		
		full_attack_gage_bar = 0;
		BGM_Audio.pitch = 1f;
		BackGround_Image_Color.color = new Color32 ( 255 , 255 , 255 , 255 );
		
		full_attack_gage_max_flag = 0;
		
		_MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
		
		StartCoroutine ( FullAttackGage_IE () );
		
	}
	
	public void ComboAttackSet ()
	{ 
		
		// Combos only count while the mode is running.
		if ( full_attack_mode_flag == false ) { 
			
			return;
			
		}
		
		combo_count++;
		Combo_Text.text = combo_count.ToString(); 

		// Keeps the highest combo ever reached.
		if ( MainStatusMaster.date_value_8 < combo_count ) {

			MainStatusMaster.date_value_8 = combo_count;

		}

	}

	IEnumerator ComboAttackSet_IE ()
	{
		if ( Combo_Obj.transform.localScale == new Vector3 ( 2.5f , 2.5f , 2.5f ) ) {

			yield return new WaitForSeconds( 0.05f );
			yield return new WaitForSeconds( 0.05f );

		}
	}
}

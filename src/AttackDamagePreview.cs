/*
 * Shows floating damage numbers from a fixed pool of 50 text objects, and totals damage over
 * one-second windows. Start builds the pool and one timer per slot. DamageTextSetView and
 * SkillDamageTextSetView each take the next slot in rotation through the shared damage_text_count,
 * and hide it after about a second, by timer or by coroutine. LimitTimeAttackDamage adds floored
 * damage into a running sum; a coroutine shows that sum after one second, resets it and keeps the
 * highest sum in MainStatusMaster.date_value_5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ValviLix.UnityTimers;

public class AttackDamagePreview : MonoBehaviour
{
	private GameObject[] Damage_Text_Obj;
	private Text[] Damage_Text;
	private int instantiate_count = 50;
	
	/// <summary>
	/// Index of the next pool slot to use. It wraps from 49 back to 0, so the 51st popup reuses
	/// slot 0 whether or not that slot has been hidden yet.
	/// </summary>
	private int damage_text_count;

	public GameObject Instantiate_Obj;
	public GameObject Canvas_Obj;
	public Text LimitDamageView;
	public EnemySettingMaster _EnemySettingMaster;

	void Start ()
	{
		Damage_Text_Obj = new GameObject[instantiate_count];
		Damage_Text = new Text[Damage_Text_Obj.Length];

		// Slot 0 is the template object itself, reparented rather than cloned, so the pool holds
		// the template plus 49 copies.
		Damage_Text_Obj [0] = Instantiate_Obj;
		// Passing false keeps the object's local layout under the canvas instead of preserving its
		// world position.
		Damage_Text_Obj [0].transform.SetParent( Canvas_Obj.transform , false );
		Damage_Text [0] = Damage_Text_Obj [0].GetComponent<Text> ();
		
		for ( int i = 1; i < Damage_Text_Obj.Length; i++ ) {
			
			Damage_Text_Obj [i] = Instantiate (Instantiate_Obj, transform.position, transform.rotation);
			Damage_Text_Obj [i].transform.SetParent( Canvas_Obj.transform , false );
			Damage_Text [i] = Damage_Text_Obj [i].GetComponent<Text> ();
			
		}
		
		timer = new Timer[instantiate_count];
		for ( int j = 0; j < instantiate_count; j++ ) {
			
			timer [j] = new Timer ();
			
		}
	}
	
	/// <summary>
	/// Drops the number entirely while enemy attacks are stopped or damage text is turned off in
	/// settings; critical_flag enlarges it to 2.7x.
	/// </summary>
	public void DamageTextSetView ( decimal damage , bool critical_flag = false )
	{

		if ( _EnemySettingMaster.enemy_attack_stop_flag == true ) {

			return;

		}

		if ( MainStatusMaster.setting_damageText_on_off == MainStatusMaster.SettingOnOff.OnOff_Off ) {

			return;

		}
	
		DamageEffect_Active ( damage_text_count , damage , critical_flag );
	
	}
	
	void DamageEffect_Active ( int textCount , decimal damage , bool critical_flag )
	{
		float randomX = Random.Range ( -90 , -300 );
		float randomY = Random.Range ( 130 , -130 );
		
		// The slot index arrives as textCount, captured before the shared counter advances, so the
		// hide handler below still targets this slot.
		Damage_Text_Obj [textCount].SetActive ( true );
		string textStr = TextAllPreview.TextSplit( System.Math.Floor ( damage ) );
		Damage_Text [textCount].text = textStr;
		Damage_Text [textCount].rectTransform.localPosition = new Vector2 ( randomX, randomY);
		
		if ( damage_text_count == Damage_Text_Obj.Length - 1 ) {
			
			damage_text_count = 0;
			
		} else {
			
			damage_text_count++;
			
		}
		
		// Non-critical text keeps the slot's current scale, which is 2 once the slot has been
		// hidden at least once.
		if ( critical_flag == true ) {
			
			Damage_Text_Obj [textCount].transform.localScale = new Vector3(2.7f , 2.7f , 2.7f);
			
		}
		
		float start_timer = 1f;

		timer [textCount].Start (start_timer, null);
		// The handler takes itself off the reused timer when it runs, so handlers do not pile up
		// across reuses of a slot.
		System.Action hide_text = null;
		hide_text = () => {
			
			// Resets the scale to 2 so a critical enlargement of 2.7 does not carry into the
			// slot's next use.
			Damage_Text_Obj [textCount].transform.localScale = new Vector3(2f , 2f , 2f);
			Damage_Text_Obj [textCount].SetActive ( false );
			timer [textCount].Finished -= hide_text;
			
		};
		timer [textCount].Finished += hide_text;

	}

	public void SkillDamageTextSetView ( decimal damage )
	{

		if ( _EnemySettingMaster.enemy_attack_stop_flag == true ) {
			
			return;
			
		}

		if ( MainStatusMaster.setting_damageText_on_off == MainStatusMaster.SettingOnOff.OnOff_Off ) {
			
			return;
			
		}

		StartCoroutine ( SkillDamageEffect_Active_IE ( damage_text_count , damage ) );
		
	}
	
	IEnumerator SkillDamageEffect_Active_IE ( int textCount , decimal damage )
	{
		Damage_Text_Obj [textCount].SetActive ( true );
		// Skill damage is shown at scale 3 at a fixed spot, rather than at a random spot like
		// normal hits.
		Damage_Text_Obj [textCount].transform.localScale = new Vector3(3f , 3f , 3f); 
		string textStr = TextAllPreview.TextSplit( System.Math.Floor ( damage ) );
		Damage_Text [textCount].text = textStr;
		Damage_Text [textCount].rectTransform.localPosition = new Vector2 ( -150f, 0  );
		
		if ( damage_text_count == Damage_Text_Obj.Length - 1 ) {
			
			damage_text_count = 0;
			
		} else {
			
			damage_text_count++;
			
		}

		// temp grows by 0.005 each step and is added to y, so the rise speeds up: the 20 steps
		// move the text 0.005 + 0.010 + … + 0.100 = 1.05 world units over about one second.
		float temp  = 0;
		for ( int i = 0; i < 20; i++ ) {
			
			temp += 0.005f;
			Damage_Text [textCount].rectTransform.position = new Vector3 ( Damage_Text [textCount].rectTransform.position.x , Damage_Text [textCount].rectTransform.position.y + temp , Damage_Text [textCount].rectTransform.position.z);
				
			yield return new WaitForSeconds ( 0.05f );
				
		}

		// Same cleanup as the timer handler: scale back to 2, then hide the slot for reuse.
		Damage_Text_Obj [textCount].transform.localScale = new Vector3(2f , 2f , 2f);
		Damage_Text_Obj [textCount].SetActive ( false ); 

	}
	
	public void LimitTimeAttackDamage ( decimal damage )
	{
		
		// Damage is floored before summing, so hits of 10.9 and 5.2 in one window add up to 15.
		damage_limit_view += System.Math.Floor ( damage );
		
		// Only the first hit in a window starts the coroutine; later hits in that second only add
		// to the sum.
		if ( limit_reset_flag == false ) {
			
			StartCoroutine ( LimitTimeAttackDamage_IE ( damage ) );
			
		}
		
	}
	
	IEnumerator LimitTimeAttackDamage_IE ( decimal damage )
	{
		
		limit_reset_flag = true;
		yield return new WaitForSeconds ( 1 );
		limit_reset_flag = false;
		// Shows the whole window's sum rather than the damage value passed into the coroutine.
		LimitDamageView.text = TextAllPreview.TextSplit( damage_limit_view );
		
		if ( MainStatusMaster.date_value_5 < damage_limit_view ) {
			
			MainStatusMaster.date_value_5 = damage_limit_view;
			
		}
		
		damage_limit_view = 0;
		
	}
	private decimal damage_limit_view;
	
	private bool limit_reset_flag;
	
	private Timer[] timer;
}

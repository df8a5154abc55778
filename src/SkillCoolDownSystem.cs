/*
 * Drives six skill-slot overlays: SkillInvocation_IE counts down a cast time, then starts a
 * per-second cooldown coroutine that dims the icon, drains its fill and shows the remaining time.
 * Per-slot durations, running flags, counters and timestamps are static, so they outlive this
 * component, and SkillCoolDownLoad uses them at start to resume flagged slots. The menu is told
 * through MenuButtonActiveDiamondDecision whenever a cooldown starts or ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;//引入ui命名空間
using System;
using System.Collections;

public class SkillCoolDownSystem : MonoBehaviour
{
    public MenuButtonSystemMaster _MenuButtonSystemMaster;
    public MainStatusMaster _MainStatusMaster;
    public GameObject[] SkillCoolDown_Obj;
    private Image[] SkillCoolDown_Image;
    public Text[] SkillCoolDown_Text;
    private int[] skill_invocation_count = { 3, 40, 30, 30, 30, 30 };
    public static int[] skill_cool_down_time = { 600, 600, 1800, 1800, 3600, 3600 };
    public static DateTime[] skill_cool_down_dateTime = new DateTime[6];
    public static int[] skill_cool_down_time_set = new int[6];
    /// <summary>
    /// Set to 1 while a slot is casting or cooling down and to 0 otherwise; SkillCoolDownLoad
    /// resumes only slots still at 1.
    /// </summary>
    public static int[] skill_check_flag = { 0, 0, 0, 0, 0, 0 };
    /// <summary>
    /// Set by SkillCoolDownReset; a running cooldown loop sees it at its next tick and exits early.
    /// </summary>
    private bool[] skill_reset_flag = new bool[6];
    private float[] skill_cool_down_value;
    /// <summary>
    /// Number of cooldowns currently running, raised and lowered around each SkillCoolDown_IE loop.
    /// </summary>
    [HideInInspector]
    public int skill_invocation_flag_count_set;
    // Start is called before the first frame update
    void Start()
    {
        // Images must be cached before SkillCoolDownLoad runs, because the coroutines it starts
        // write to them.
        SkillCoolDown_Image = new Image[SkillCoolDown_Obj.Length];
        skill_cool_down_value = new float[SkillCoolDown_Obj.Length];
        for (int SkillSlot_Number = 0; SkillSlot_Number < SkillCoolDown_Obj.Length; SkillSlot_Number++)
        {
            SkillCoolDown_Image[SkillSlot_Number] = SkillCoolDown_Obj[SkillSlot_Number].GetComponent<Image>();
        }
        SkillCoolDownLoad();
    }

    //技能詠唱計時程式enumerator
    public IEnumerator SkillInvocation_IE(int value)
    {
        // Cast phase shows the overlay at alpha 50 and clears the counter and reset flag, so a
        // reset requested earlier cannot cut this cooldown short.
        SkillCoolDown_Obj[value].SetActive(true);
        SkillCoolDown_Image[value].fillAmount = 1;
        SkillCoolDown_Image[value].color = new Color32(000, 000, 000, 050);
        SkillCoolDown_Text[value].text = TextAllPreview.SkillCoolTimeSplit(skill_invocation_count[value]);
        skill_reset_flag[value] = false;
        skill_cool_down_time_set[value] = 0;
        skill_check_flag[value] = 1;
        for (int i = 0; i < skill_invocation_count[value]; i++)
        {
            yield return new WaitForSeconds(1.0f);//延遲一秒
            SkillCoolDown_Text[value].text = TextAllPreview.SkillCoolTimeSplit(skill_invocation_count[value] - i - 1);
        }

        StartCoroutine(SkillCoolDown_IE(value));//詠唱完成後呼叫技能冷卻overleap

    }
    //技能冷卻overleap程式
    private IEnumerator SkillCoolDown_IE(int value)
    {
        SkillCoolDown_Image[value].color = new Color32(000, 000, 000, 200);//修改冷卻圖案之透明度及顏色
        // Fill lost per counted second; for a 600-second cooldown each tick removes 1/600, so fill
        // is 0.5 once the counter reaches 300.
        skill_cool_down_value[value] = (1.0f / skill_cool_down_time[value]);//顯示冷卻輪替速度
        SkillCoolDown_Text[value].text = TextAllPreview.SkillCoolTimeSplit(skill_cool_down_time[value]);

        skill_invocation_flag_count_set += 1;
        _MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
        while (skill_cool_down_time_set[value] < skill_cool_down_time[value])
        {
            yield return new WaitForSeconds(1.0f);
            // Display is refreshed before the counter increments, so the first tick of a
            // 600-second cooldown shows 09:59 with the fill still at 1.
            SkillCoolDown_Text[value].text = TextAllPreview.SkillCoolTimeSplit(skill_cool_down_time[value] - skill_cool_down_time_set[value] - 1);
            SkillCoolDown_Image[value].fillAmount = 1 - skill_cool_down_value[value] * skill_cool_down_time_set[value];
            if (skill_reset_flag[value] == true)
            {
                skill_reset_flag[value] = false;
                break;
            }
            skill_cool_down_time_set[value] += 1;
        }
        // Cleanup runs both on a normal finish and after a reset break, freeing the slot and
        // hiding its overlay.
        skill_invocation_flag_count_set -= 1;
        skill_cool_down_time_set[value] = 0;
        skill_check_flag[value] = 0;
        _MenuButtonSystemMaster.MenuButtonActiveDiamondDecision();
        SkillCoolDown_Obj[value].SetActive(false);
    }

    public void SkillCoolDownReset()
    {
        for (int i = 0; i < 6; i++)
        {
            skill_reset_flag[i] = true;
        }
    }

    public void SkillCoolDownLoad()
    {
        DateTime dateTime_now = System.DateTime.Now;//取現在時間
        TimeSpan timeSpan;
        double dateTime_minus;
        int[] skill_level = { MainStatusMaster.Skill_Level_0, MainStatusMaster.Skill_Level_1, MainStatusMaster.Skill_Level_2, MainStatusMaster.Skill_Level_3, MainStatusMaster.Skill_Level_4, MainStatusMaster.Skill_Level_5 };
        for (int i = 0; i < 6; i++)
        {
            if (skill_level[i] != 0)
            {
                _MainStatusMaster.SkillIconButton[i].interactable = true;
                if (skill_check_flag[i] != 0)
                {
                    try
                    {
                        timeSpan = dateTime_now - skill_cool_down_dateTime[i];
                        dateTime_minus = timeSpan.TotalSeconds;
                        // Counter is rebuilt from the seconds elapsed since the stored timestamp
                        // plus the slot's duration before the coroutine resumes the slot.
                        skill_cool_down_time_set[i] = (int)dateTime_minus + skill_cool_down_time[i];
                        SkillCoolDown_Obj[i].SetActive(true);
                        StartCoroutine(SkillCoolDown_IE(i));//技能冷卻計時呼叫程式
                    }
                    catch { }
                }
            }
        }
    }
}

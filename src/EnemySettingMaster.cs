/*
 * Runs the single on-screen enemy: it keeps the enemy's HP gauge, counts kills toward ten, and
 * turns the tenth kill into a timed boss fight. AttackDamage is the entry point for hits. When HP
 * runs out, it calls EnemyStartUp to count the kill and save, then EnemyDeleteSmall swaps the
 * sprite and calls EnemyHPSetting for the next enemy. enemy_boss_battle_flag links these steps: 0
 * is normal play, 1 is a boss fight under EnemyBossTime_IE's timer, and 2 is a failed or pending
 * boss that waits for BossBattleStart_Button. enemy_attack_stop_flag blocks hits and buttons while
 * an enemy is being swapped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EnemySettingMaster : MonoBehaviour
{
    /// <summary>
    /// Used here only for its Stage_Text label when the stage advances.
    /// </summary>
    public MainStatusMaster _MainStatusMaster;
    //　敵につける画像を取得する
    Sprite[] EnemySpriteAll;
    //　表示する敵オブジェクト
    public GameObject Enemy_Obj;
    //　敵のスプライトレンダラーを取得
    SpriteRenderer Enemy_Sp;
    //　ステージで使われるポータル演出
    public GameObject EnemyEffect_End;
    //　ボタンハイアニメーションオブジェクトの配列
    //　0は敵に近づくときのボタン。1はステージ終了時に表示するボタン。
    public GameObject[] Enemy_Boss_Button_Obj;
    //　ボスバトル出現時とボスバトル出現不可にするフラグ
    int enemy_boss_battle_flag = 0;

    //　ゲージ画像オブジェクト
    public Image HP_Gage;
    //　ゲージの数値
    public Text HP_Gage_Text;
    //　敵のHP
    decimal enemy_hp_max = 100;
    //　敵のHPゲージ
    [HideInInspector] public decimal enemy_hp_gage;
    //　敵の大きさ
    Vector3 enemy_size = new Vector3(2.5f,2.5f,2.5f);
    //　敵の撃破数
    public static int enemy_count = 0;
    //　敵撃破数の表示テキスト
    public Text EnemyCount_Text;
    //　敵の撃破演出が終わり、切り替わるまで攻撃を受け付けないフラグ
    [HideInInspector]public bool enemy_attack_stop_flag = false;
    //　ボスバトル開始するときのタイムを表示するオブジェクト
    public GameObject EnemyBossTime_Obj;
    //　ボスバトル制限時間のテキスト
    Text EnemyBossTime_Text;
    //　ボスバトル開始の表示
    public GameObject BossBattleStart_UIObj;
    //　ボスバトル失敗の表示
    public GameObject BossBattleFailed_UIObj;
    //　ボスバトル失敗後、戻るを押すとこれがオンになり失敗のテキストが2回表示しないようにするフラグ
    bool boss_battle_back_flag = false;

    /// <summary>
    /// Loads the enemy sprites in Awake because Start already picks a sprite from EnemySpriteAll.
    /// </summary>
    void Awake(){
        //　DOTween初期化
        DOTween.Init();
        //　敵につける画像を取得する
        EnemySpriteAll=Resources.LoadAll<Sprite>("Images/Enemy/");
    }

    void Start(){
        // SpriteRenderer取得
        Enemy_Sp = Enemy_Obj.GetComponent<SpriteRenderer>();
        //　時間表示UI取得
        EnemyBossTime_Text = EnemyBossTime_Obj.GetComponent<Text>();
        //　敵HPの設定
        EnemyHPSetting();
        //　敵撃破数の設定
        EnemyCount_Text.text = enemy_count+"/10";
        //　敵の撃破数が10の時にボスバトル可能のアニメーションボタンをオンに。フラグをオンにして可能になる。
        if(enemy_count==10){
            // enemy_count is static, so a count of 10 carries across scene loads. The enemy set up
            // just above then has normal HP and size, and the boss is reached through the start
            // button at index 1 with the flag at 2.
            Enemy_Boss_Button_Obj[1].SetActive(true);
            enemy_boss_battle_flag = 2;
        }
        //　敵をステージで変更または1個の画像を配置
        EnemySpriteSelect();
    }
    //　シールドとナイト、コウモリ使用時に敵が攻撃された時
    public void AttackDamage(decimal damage){
        //　ステージ撃破中は敵へ攻撃はしないがオブジェクトは表示
        if(enemy_attack_stop_flag){
            return;
        }
        //　ゲージが0よりも多いとき
        if(enemy_hp_gage>0){
            //　HPからダメージを減算
            enemy_hp_gage -= damage;
            //　テキストも表示させる
            HP_Gage_Text.text = TextAllPreview.TextSplit(System.Math.Floor(enemy_hp_gage)) + " HP";
        }
        //　ゲージが"0以下"になると
        if(enemy_hp_gage<=0){
            //　ゲージを0にして、表示をHP 0に設定する
            enemy_hp_gage = 0;
            HP_Gage.fillAmount = 0;
            HP_Gage_Text.text = "0 HP";
            //　音鳴らす
            MasterAudioSet.AudioSelectGet(18);
            //　敵の撃破中は敵を攻撃させない
            enemy_attack_stop_flag = true;
            //　敵HPゲージが0になると、次の敵を用意する
            EnemyStartUp();
            //　敵を小さくして、敵HP設定もする
            StartCoroutine(EnemyDeleteSmall());
        }
        //　ダメージの割合だけゲージを減らす
        else{
            // Removes damage/max of the gauge. With a max of 218 and 109 damage, 1/(218/109) = 0.5
            // is taken off. The fill is stepped down by each hit, not recomputed from
            // enemy_hp_gage.
            HP_Gage.fillAmount -= 1f / (float)(enemy_hp_max/damage);
        }
        //　敵が通常の大きさの時にダメージを受けたら大きさを変える演出が始まる
        if(Enemy_Obj.transform.localScale==enemy_size){
            // Pulses only when the scale exactly equals enemy_size, so a hit during a pulse or
            // during the shrink-and-grow swap starts no new pulse.
            StartCoroutine(ScaleEnemyUpDown());
        }
    }
    //　敵HPゲージがなくなった時に敵出現
    void EnemyStartUp(){
        //　敵撃破数は10になるまで加算されて次のボス評価へ移行
        if(enemy_count<10){
            // Kills stop counting at 10. At 10, the branches below choose between starting the
            // boss, ending it, or, with the flag at 2, only saving.
            enemy_count++;
            //　敵撃破数の表示を変える
            EnemyCount_Text.text = enemy_count + "/10";
            //　データ源泉の追加
            MainStatusMaster.date_value_2++;
            // Held at this ceiling so later kills leave it unchanged.
            if(MainStatusMaster.date_value_2 >= 69999999999999999999999999999m){
                MainStatusMaster.date_value_2 = 69999999999999999999999999999m;
            }
        }
        //　撃破数10になった時にボスがカメラの前に現れるフラグ
        if(enemy_count == 10 && enemy_boss_battle_flag == 0){
            // Reached on the kill that brings the count to 10. The flag becomes 1 before
            // EnemyDeleteSmall reaches EnemyHPSetting, so the enemy that grows back gets boss HP
            // and the larger size of 3.
            Enemy_Boss_Button_Obj[0].SetActive(true);
            enemy_size = new Vector3(3f,3f,3f);
            enemy_boss_battle_flag = 1;
            StartCoroutine(EnemyBossTime_IE());
        }
        //　ボスバトル中にボスを撃破した時
        else if(enemy_count == 10 && enemy_boss_battle_flag == 1){
            //　ボスが倒されたらフラグをOFF。1ステージ追加。ボスから次のステージになる
            enemy_boss_battle_flag = 0;
            //　ステージ数を999999まで
            if(MainStatusMaster.stage == 999999){
                // At 999999 the stage stays where it is and only the label is refreshed.
                MainStatusMaster.stage = 999999;
                //　ステージ数の表示も変わる
                _MainStatusMaster.Stage_Text.text = MainStatusMaster.stage.ToString();
            }
            else{
                MainStatusMaster.stage += 1;
                //　ステージ数の表示も変わる
                _MainStatusMaster.Stage_Text.text = MainStatusMaster.stage.ToString();
            }
            //　撃破数を0に戻す
            enemy_count = 0;
            //　撃破数の表示を変える
            EnemyCount_Text.text = enemy_count+"/10";
            //　ボスへ移動するボタンを見えなくする
            Enemy_Boss_Button_Obj[0].SetActive(false);
            //　敵の大きさをもとに戻す
            enemy_size = new Vector3(2.5f,2.5f,2.5f);
            //　時間を表示しているオブジェクトをオフ
            EnemyBossTime_Obj.SetActive(false);
            //　ボスバトルが開始するUIを非表示
            BossBattleStart_UIObj.SetActive(false);
            //　データ源泉の追加
            MainStatusMaster.date_value_3++;
            if(MainStatusMaster.date_value_3 >= 69999999999999999999999999999m){
                MainStatusMaster.date_value_3 = 69999999999999999999999999999m;
            }
            //　ステージ501になったら
            if(MainStatusMaster.stage == 501){
                // Beating the stage-500 boss reaches 501. Saving and loading the End scene wait
                // for the 6-second white fade, and the return skips the save below.
                var screenFadeManager = ScreenFadeManager.Instance;
                //　白くなってエンドロールへ
                screenFadeManager.FadeOut(6f, Color.white, () => {
                    //　セーブを保存してロード。
                    SaveSystemMaster.Save();
                    SceneManager.LoadScene("End");
                });
                return;
            }
        }
        //　セーブを保存してロード。
        SaveSystemMaster.Save();
    }
    //　敵のHPを設定
    void EnemyHPSetting(){
        //　ステージ数によりHPを指数的に増やす
        //　HPの最初の設定は100
        //　ステージ501以降はエンドロールの敵が現れる
        if(MainStatusMaster.stage >= 501){
            // From stage 501 on, HP no longer grows with the stage.
            EnemyHPSettingEndStart();
            return;
        }
        enemy_hp_max = 100;
        //　HPの最初は100で、ステージ数分繰り返す
        //　切り捨てをすることでHPゲージの数値は小数点以下は表示しない
        for(int i=0;i<MainStatusMaster.stage;i++){
            // Compounds 9.8% per stage with a floor after each step: stage 1 gives 109, and stage
            // 2 gives floor(119.682) = 119.
            enemy_hp_max = System.Math.Floor(enemy_hp_max * 1.098m);
        }
        //　ステージ数を増やすごとにHPを増やす
        //　ボスの場合はHPが5倍
        if(enemy_boss_battle_flag == 1){
            // The multiplier also grows with the stage: at stage 2 a normal enemy has 119 × 4 =
            // 476 HP and a boss 119 × 20 = 2380.
            enemy_hp_max *= MainStatusMaster.stage*10;
        }else{
            enemy_hp_max *= MainStatusMaster.stage*2;
        }
        // The gauge restarts full here; AttackDamage only subtracts from it.
        enemy_hp_gage = enemy_hp_max;
        //　HPゲージを1つ設定したらゲージに反映
        HP_Gage_Text.text = TextAllPreview.TextSplit(enemy_hp_gage) + " HP";
        HP_Gage.fillAmount = 1;
    }
    //　エンドスタートの敵のHPを設定
    void EnemyHPSettingEndStart(){
        //　ステージ数によりHPを指数的に増やす
        //　HPの最初の設定は100
        enemy_hp_max = 100;
        //　HPの最初は100で、500ステージ分繰り返す
        //　切り捨てをすることでHPゲージの数値は小数点以下は表示しない
        for(int i=0;i<500;i++){
            // Always 500 compounding steps, so every enemy from stage 501 on has the same HP,
            // differing only by the boss flag.
            enemy_hp_max = System.Math.Floor(enemy_hp_max * 1.098m);
        }
        //　ボスの場合はHPを多くする
        if(enemy_boss_battle_flag == 1){
            enemy_hp_max *= 10000;
        }else{
            enemy_hp_max *= 3000;
        }
        enemy_hp_gage = enemy_hp_max;
        //　HPゲージを1つ設定したらゲージに反映
        HP_Gage_Text.text = TextAllPreview.TextSplit(enemy_hp_gage) + " HP";
        HP_Gage.fillAmount = 1;
    }
    //　敵のHPがなくなったときに小さくしていき、次の敵を大きくしていく
    IEnumerator EnemyDeleteSmall(){
        //　小さくする
        Enemy_Obj.transform.DOScale(new Vector3(0,0,0),0.2f);
        // The sprite is swapped only after the enemy has shrunk to zero, so the change isn't seen.
        yield return new WaitForSeconds(0.2f);
        //　スプライトを切り替える
        EnemySpriteSelect();
        //　ポータルエフェクトをオンにする
        EnemyEffect_End.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        //　大きくする
        Enemy_Obj.transform.DOScale(enemy_size,0.5f);
        //　新しい数値設定する
        EnemyHPSetting();
        // HP is reset while the enemy grows, after the caller has set enemy_size and the flag, so
        // boss or normal values apply. Hits resume 0.3 s later, before the 0.5 s grow has
        // finished.
        yield return new WaitForSeconds(0.3f);
        //　撃破終了し、バトルを開始する
        enemy_attack_stop_flag=false;
        //　エフェクトをオフにする
        EnemyEffect_End.SetActive(false);
    }
    //　敵がダメージを受けた時に一瞬大きくする演出
    IEnumerator ScaleEnemyUpDown(){
        // Grows each axis by 0.5 for 0.05 s, then restores enemy_size as it stands at that moment.
        Enemy_Obj.transform.localScale = new Vector3(enemy_size.x + 0.5f,enemy_size.y+0.5f,enemy_size.z+0.5f);
        yield return new WaitForSeconds(0.05f);
        Enemy_Obj.transform.localScale = enemy_size;
    }
    //　敵のボスバトル設定。制限時間をつける
    IEnumerator EnemyBossTime_IE(){
        //　時間を表示しているオブジェクトをオン
        EnemyBossTime_Obj.SetActive(true);
        //　ボスバトルが開始するUI
        BossBattleStart_UIObj.SetActive(true);
        //　ボスバトルに失敗するUIを非表示
        BossBattleFailed_UIObj.SetActive(false);
        // 1800 hundredths of a second, less each frame's own time, so the limit is 18s at any
        // frame rate.
        float time_count = 1800;
        // Each pass waits one frame before showing the time, so the checks below run once per
        // frame.
        while(time_count >=0){
            yield return null;
            //　時間を減らすごとに表示する
            EnemyBossTime_Text.text = TextAllPreview.SkillCoolTimeSplit((int)time_count);
            //　ボスバトルが終わった時に強制的に終了する
            if(enemy_boss_battle_flag != 1){
                // yield break skips all the failure handling below; this path runs when the boss
                // is defeated and EnemyStartUp has set the flag to 0.
                yield break;
            }
            //　ボスバトルから戻るボタン時はフラグがオンになりカウント処理をやめる
            if(boss_battle_back_flag == true){
                // break, unlike yield break, falls through to the failure handling, so pressing
                // back ends the fight the same way a timeout does.
                break;
            }
            time_count -= Time.deltaTime * 100;
        }
        //　ボスから戻るボタン用のフラグを初期化して2回以上評価しない様にする
        boss_battle_back_flag = false;
        //　ボスを出現させないようにする
        enemy_size = new Vector3(2.5f,2.5f,2.5f);
        // The flag must be 2 before the EnemyStartUp call below. With the count at 10 and flag 2,
        // neither boss branch matches, so that call only saves and doesn't count the boss as
        // defeated.
        enemy_boss_battle_flag = 2;
        //　ボスへ行けないようにする
        Enemy_Boss_Button_Obj[0].SetActive(false);
        //　ボスが撃破できないので撃破確認に進む
        Enemy_Boss_Button_Obj[1].SetActive(true);
        //　ステージを初期化する
        EnemyStartUp();
        //　時間表示を非表示にする
        EnemyBossTime_Obj.SetActive(false);
        //　ボスバトル開始表示を非表示にする
        BossBattleStart_UIObj.SetActive(false);
        //　失敗表示にする
        BossBattleFailed_UIObj.SetActive(true);
        //　再度ボスと戦えるように次のステージを始められなくする
        enemy_attack_stop_flag = true;
        //　敵の大きさを0にして消す
        Enemy_Obj.transform.localScale = new Vector3(0,0,0);
        // The enemy returns at normal size, and because the flag is now 2, EnemyHPSetting gives it
        // normal HP while the kill count stays at 10.
        yield return new WaitForSeconds(0.1f);
        //　通常の大きさに戻す
        Enemy_Obj.transform.DOScale(enemy_size,0.5f);
        //　敵HPを撃破数10にもう1回ゲージを設定し直す
        EnemyHPSetting();
        yield return new WaitForSeconds(0.3f);
        //　攻撃開始
        enemy_attack_stop_flag=false;
    }
    //　ボスバトルから戻る。ボスを元の大きさに戻して、敵撃破数10からやり直す
    public void BossBattleBack_Button(){
        // Ignored during a swap. Otherwise the timer coroutine reads the flag on its next frame
        // and runs the failure steps.
        if(enemy_attack_stop_flag){
            return;
        }
        boss_battle_back_flag = true;
        // The sprite changes at once; the timer coroutine resets the size and HP.
        EnemySpriteSelect();
    }
    //　敵のスプライトを選ぶ
    void EnemySpriteSelect(){
        // Stage 501 and above draw from all sprites; lower stages draw from a group of ten chosen
        // by stage.
        if(MainStatusMaster.stage >= 501){
            EnemyAllSpriteChange();
        }else{
            EnemySpriteChange();
        }
    }
    //　ボスバトル開始ボタン
    public void BossBattleStart_Button(){
        // Returns at once while a swap is running. Order matters below: EnemyStartUp runs while
        // the flag is still 2, so with the count at 10 it only saves. The flag becomes 1
        // afterward, but before EnemyDeleteSmall reaches EnemyHPSetting 0.4 s later, so the new
        // enemy gets boss HP and the timer sees flag 1.
        if(enemy_attack_stop_flag){
            return;
        }
        //　敵の切り替え中は敵を攻撃できないようにする
        enemy_attack_stop_flag = true;
        //　敵の大きさを大きくする
        enemy_size = new Vector3(3f,3f,3f);
        //　敵の撃破処理を行う
        EnemyStartUp();
        //　敵の大きさを変えるアニメ
        StartCoroutine(EnemyDeleteSmall());
        //　ボスへ移動するボタンを表示する
        Enemy_Boss_Button_Obj[0].SetActive(true);
        //　ボスバトル開始ボタンを非表示にする
        Enemy_Boss_Button_Obj[1].SetActive(false);
        //　ボスバトル中にする
        enemy_boss_battle_flag = 1;
        //　ボスが失敗したら撃破の機会を失うという制限時間をつける
        StartCoroutine(EnemyBossTime_IE());
    }
    //　敵スプライトの変更
    void EnemySpriteChange(){
        // add ends as 10 × floor((stage − 1) / 20): stage 20 keeps 0 (sprites 0–9), stage 21 gives
        // 10 (sprites 10–19), and stage 500 gives 240.
        int add=0;
        //　20ステージごとに次の10個のスプライトに切り替える
        for(int i=0;i<MainStatusMaster.stage;i++){
            if(i %20 == 0 && i != 0){
                add+=10;
            }
            if(i == MainStatusMaster.stage){
                break;
            }
        }
        //　今の10個のスプライトからランダムで決める
        int ran = Random.Range(0 + add,10 + add);
        // Random.Range with ints excludes the upper bound, so ran lies between add and add + 9.
        Enemy_Sp.sprite = EnemySpriteAll[ran];
    }
    //　全スプライトからランダムで決める
    void EnemyAllSpriteChange(){
        // Indexes 0 to 249, so the loaded array needs at least 250 sprites, both here and for the
        // stage-500 group.
        int ran = Random.Range(0,250);
        Enemy_Sp.sprite = EnemySpriteAll[ran];
    }
}

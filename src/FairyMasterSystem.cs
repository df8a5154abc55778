/*
 * Cycles a fairy that appears after a random wait, vanishes if left untapped for 30 seconds, and,
 * when tapped, opens a treasure chest that scatters coins or diamonds. FairySetPreparation waits
 * and then shows the fairy, and FairyStartGet counts how long it stays idle. Either the timeout or
 * the end of TreasureChestOpen_IE starts FairySetPreparation again. Tapping hides the fairy, which
 * is what stops FairyStartGet.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class FairyMasterSystem : MonoBehaviour
{
    public CoinGetMaster _CoinGetMaster;
    public DiamondGetMaster _DiamondGetMaster;
    public ItemStoreCloudSystem _ItemStoreCloudSystem;
    //　精霊ルミネアのオブジェクト
    public GameObject Fairy_Obj;
    //　宝箱のオブジェクト
    public GameObject Treasure_Chest_Obj;
    //　宝箱エフェクトのスプライト
    public Sprite[] Treasure_Chest_Sprite;
    //　スプライトレンダラーを格納する変数
    SpriteRenderer Treasure_Chest_Sr;

    //　精霊ルミネアが出現するまでの経過時間
    public static int fairy_time_count;
    //　精霊ルミネアが出現してからの経過時間
    public static int fairy_idle = 0;

    void Awake(){
        DOTween.Init();
    }

    void Start(){
        // The renderer is cached for the closed and open sprite swaps in TreasureChestOpen_IE.
        Treasure_Chest_Sr = Treasure_Chest_Obj.GetComponent<SpriteRenderer>();
        //　精霊ルミネア出現管理コルーチン準備
        StartCoroutine(FairySetPreparation());
    }
    //　精霊ルミネアの出現を準備させる
    IEnumerator FairySetPreparation(){
        Fairy_Obj.SetActive(false);
        yield return new WaitForSeconds(2f);
        // Integer Random.Range excludes the top, so the draw is 120 to 599. It is divided by a
        // skill value and floored, so a larger value brings the fairy sooner: with 2, a draw of
        // 301 becomes 150 seconds.
        decimal rand = UnityEngine.Random.Range(120,600);
        //　ルミネアの出現時間が変わるスキルの効果をここで出す。
        rand = System.Math.Floor(rand / MainAttackMaster.SkillAttack_7());
        // A fairy_idle of 1000 or more starts the counter at 600, above the largest undivided draw
        // of 599; FairyStartGet itself only raises fairy_idle to 30.
        if(fairy_idle < 1000){
            fairy_time_count = 0;
        }else{
            fairy_time_count = 600;
        }
        while(fairy_time_count < rand){
            // The wait counts whole seconds, on top of the 2 s above.
            yield return new WaitForSeconds(1f);
            fairy_time_count += 1;
        }
        //　精霊ルミネアが出現
        Fairy_Obj.SetActive(true);
        //　30秒後までにタップしなければ消える処理を始める
        StartCoroutine(FairyStartGet());
    }
    //　精霊ルミネアの出現中の処理
    IEnumerator FairyStartGet(){
        fairy_idle = 0;
        while(fairy_idle < 30){
            yield return new WaitForSeconds(1f);
            // A hidden fairy means it was tapped; the chest coroutine handles the restart, so this
            // one just ends.
            if(Fairy_Obj.activeSelf==false){
                yield break;
            }
            fairy_idle += 1;
        }
        //　精霊ルミネアを消す
        Fairy_Obj.SetActive(false);
        //　ルミネア準備へ
        StartCoroutine(FairySetPreparation());
    }
    //　宝箱タップ準備コルーチンへ移動
    public void FairyTap_Button(){
        StartCoroutine(TreasureChestOpen_IE());
        MainStatusMaster.date_value_4++;
    }
    //　宝箱開封
    IEnumerator TreasureChestOpen_IE(){
        //　精霊ルミネアを非表示にする
        Fairy_Obj.SetActive(false);
        //　宝箱エフェクトをオン
        Treasure_Chest_Obj.SetActive(true);
        //　宝箱の初期位置を精霊ルミネアの初期位置にする
        Treasure_Chest_Obj.transform.position = Fairy_Obj.transform.position;
        //　宝箱を動かして中心へ持ってくる。
        Treasure_Chest_Obj.transform.DOMove(new Vector3(Fairy_Obj.transform.position.x,-1.7f,0),0.7f);
        // The chest starts where the fairy was, glides for 0.7 s to y −1.7, and opens 2 s after
        // the tap.
        yield return new WaitForSeconds(2f);
        //　宝箱を開いた画像に変えて、コインとダイアを出す処理に入る
        Treasure_Chest_Sr.sprite = Treasure_Chest_Sprite[1];
        //　コインかダイアかランダムで決める
        int coin_dia_rand = Random.Range(0,10);
        //　ネット接続時は7割でコイン、3割でダイアが出る
        if(Application.internetReachability != NetworkReachability.NotReachable && _ItemStoreCloudSystem.net_setting_flag){
            if(coin_dia_rand < 7){
                bool drift_right = true;
                //　精霊ルミネアがコインを出す回数
                for(int i=0;i<100 + MainAttackMaster.SkillAttack_8();i++){
                    int rand = Random.Range(0,2);
                    if(rand == 0){
                        drift_right = true;
                    }else{
                        drift_right = false;
                    }
                    _CoinGetMaster.CoinGetSetView(MainStatusMaster.MaouMusume_Attack,Treasure_Chest_Obj.transform.position.x,Treasure_Chest_Obj.transform.position.y,drift_right,true);
                    yield return new WaitForSeconds(0.05f);
                }
                yield return new WaitForSeconds(1f);
            }else{
                //　ダイアを1〜10個出す処理
                int rand = Random.Range(1,11);
                //　ダイアを獲得
                yield return _DiamondGetMaster.DiamondGet_Set_IE(rand,Treasure_Chest_Obj.transform.position.x,Treasure_Chest_Obj.transform.position.y);
                yield return new WaitForSeconds(1f);
            }
        }
        else{
            bool drift_right = true;
            //　精霊ルミネアがコインを出す回数
            for(int i=0;i<100 + MainAttackMaster.SkillAttack_8();i++){
                int rand = Random.Range(0,2);
                if(rand == 0){
                    drift_right = true;
                }else{
                    drift_right = false;
                }
                _CoinGetMaster.CoinGetSetView(MainStatusMaster.MaouMusume_Attack,Treasure_Chest_Obj.transform.position.x,Treasure_Chest_Obj.transform.position.y,drift_right,true);
                yield return new WaitForSeconds(0.05f);
            }
            yield return new WaitForSeconds(1f);
        }
        // The closed sprite is restored before hiding, so the next chest starts closed.
        Treasure_Chest_Sr.sprite = Treasure_Chest_Sprite[0];
        Treasure_Chest_Obj.SetActive(false);
        StartCoroutine(FairySetPreparation());
    }
}

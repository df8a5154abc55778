/*
 * Static wrappers around MasterAudio that callers reach by integer code instead of group name.
 * AudioVolume_SE gives all 26 named groups one shared volume. AudioSelectGet maps codes 0 to 20
 * and AudioSelectSystemGet_SE maps codes 0 to 4 to groups, then plays them. CoinGetMaster, for
 * example, calls AudioSelectGet(19) for the coin sound. The group strings must match the groups
 * set up in MasterAudio exactly.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MasterAudioSet : MonoBehaviour {
	/// <summary>
	/// Covers every group either play method can trigger, so gameplay and system sounds always
	/// share one volume.
	/// </summary>
	public static void AudioVolume_SE(float volume)
    {
		MasterAudio.SetGroupVolume("sword-gesture2", volume);                 //ザクッ
        MasterAudio.SetGroupVolume("se_maoudamashii_battle01", volume);          //肉斬り
        MasterAudio.SetGroupVolume("se_maoudamashii_battle17", volume);          //ズバッ
        MasterAudio.SetGroupVolume("se_maoudamashii_battle03", volume);          //パンチ
        MasterAudio.SetGroupVolume("punch-high1", volume);                    //ヒット1
        MasterAudio.SetGroupVolume("se_maoudamashii_battle11", volume);          //ヒット2
        MasterAudio.SetGroupVolume("se_maoudamashii_element_fire10", volume);       //火
        MasterAudio.SetGroupVolume("se_maoudamashii_battle_gun01", volume);      //発砲
        MasterAudio.SetGroupVolume("knife-throw1", volume);                      //投げる
        MasterAudio.SetGroupVolume("bomb2", volume);                             //ドカン1
        MasterAudio.SetGroupVolume("beamgun1", volume);                       //発射
        MasterAudio.SetGroupVolume("magic-ice1", volume);                        //氷
        MasterAudio.SetGroupVolume("se_maoudamashii_battle06", volume);          //斬り
        MasterAudio.SetGroupVolume("magic-gravity1", volume);                 //重力
        MasterAudio.SetGroupVolume("magic-status-cure1", volume);             //回復
        MasterAudio.SetGroupVolume("katana-slash2", volume);                     //斬る
        MasterAudio.SetGroupVolume("bomb1", volume);                             //ドカン2
        MasterAudio.SetGroupVolume("beamgun3", volume);                          //爆発
        MasterAudio.SetGroupVolume("se_maoudamashii_element_fire09", volume);    //炎
        // Played by AudioSelectGet code 19.
        MasterAudio.SetGroupVolume("Coin_SE", volume);
        // From here on the groups belong to code 20 and to the system table.
        MasterAudio.SetGroupVolume("full-attack-buf", volume);                   //真っ黒に
        MasterAudio.SetGroupVolume("fullattackgage-max", volume);                //満タンに
        MasterAudio.SetGroupVolume("kat-in", volume);                            //現れる
        MasterAudio.SetGroupVolume("systemSE", volume);                          //決定
        MasterAudio.SetGroupVolume("clearing1", volume);                         //消す
        MasterAudio.SetGroupVolume("systemSE_1", volume);                        //キャンセル
    }

    /// <summary>
    /// Codes 0 to 20 follow the same order as the first 21 groups in AudioVolume_SE, so a new sound
    /// should be added to both lists.
    /// </summary>
    public static void AudioSelectGet(int select)
    {
        // With no default case, a code outside 0 to 20 plays nothing and raises no error.
        switch (select)
        {
            case 0:
                MasterAudio.PlaySound("sword-gesture2");
                break;
            case 1:
                MasterAudio.PlaySound("se_maoudamashii_battle01");
                break;
            case 2:
                MasterAudio.PlaySound("se_maoudamashii_battle17");
                break;
            case 3:
                MasterAudio.PlaySound("se_maoudamashii_battle03");
                break;
            case 4:
                MasterAudio.PlaySound("punch-high1");
                break;
            case 5:
                MasterAudio.PlaySound("se_maoudamashii_battle11");
                break;
            case 6:
                MasterAudio.PlaySound("se_maoudamashii_element_fire10");
                break;
            case 7:
                MasterAudio.PlaySound("se_maoudamashii_battle_gun01");
                break;
            case 8:
                MasterAudio.PlaySound("knife-throw1");
                break;
            case 9:
                MasterAudio.PlaySound("bomb2");
                break;
            case 10:
                MasterAudio.PlaySound("beamgun1");
                break;
            case 11:
                MasterAudio.PlaySound("magic-ice1");
                break;
            case 12:
                MasterAudio.PlaySound("se_maoudamashii_battle06");
                break;
            case 13:
                MasterAudio.PlaySound("magic-gravity1");
                break;
            case 14:
                MasterAudio.PlaySound("magic-status-cure1");
                break;
            case 15:
                MasterAudio.PlaySound("katana-slash2");
                break;
            case 16:
                MasterAudio.PlaySound("bomb1");
                break;
            case 17:
                MasterAudio.PlaySound("beamgun3");
                break;
            case 18:
                MasterAudio.PlaySound("se_maoudamashii_element_fire09");
                break;
            // Coin arrival sound, triggered from CoinGetMaster only while the counter icon is at
            // rest.
            case 19:
                MasterAudio.PlaySound("Coin_SE");
                break;
            case 20:
                MasterAudio.PlaySound("full-attack-buf");
                break;
        }
    }

    /// <summary>
    /// Separate code range for system sounds, matching the last five groups in AudioVolume_SE in
    /// order.
    /// </summary>
    public static void AudioSelectSystemGet_SE(int select)
    {
        // Codes outside 0 to 4 fall through silently.
        switch (select)
        {
            case 0:
                MasterAudio.PlaySound("fullattackgage-max");    //満タンに
                break;
            case 1:
                MasterAudio.PlaySound("kat-in");                //現れる
                break;
            case 2:
                MasterAudio.PlaySound("systemSE");              //決定
                break;
            case 3:
                MasterAudio.PlaySound("clearing1");             //消す
                break;
            case 4:
                MasterAudio.PlaySound("systemSE_1");            //キャンセル
                break;
        }
    }
}

/*
 * Pools 80 coin sprites, flies each one from a hit point to the counter, and credits the static
 * coin total when it lands. CoinGetSetView and CoinGetDiamond take the next slot from the shared
 * round-robin index coin_get_count. Each then tweens that slot along a two-point Catmull-Rom path
 * for 2 seconds and waits the same time. After the wait it hides the sprite, adds the floored
 * amount, clamps at the cap with a "（MAX）" suffix, pulses the counter and refreshes menu buttons.
 * Start fills the pool, so it must run before any credit. CoinDownSet subtracts, and CoinGetMovie
 * credits in bulk without animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CoinGetMaster : MonoBehaviour
{
    public EnemySettingMaster _EnemySettingMaster;
    public MenuButtonSystemMaster _MenuButtonSystemMaster;

    public GameObject MasterCoin_UI_Obj;

    /// <summary>
    /// Reused for every flight; slot 0 is the Instantiate_Obj template itself and slots 1 to 79 are
    /// clones made in Start.
    /// </summary>
    GameObject[] CoinGet_Obj;
    /// <summary>
    /// Next slot to hand out; it wraps from 79 back to 0, so an 81st coin still in flight shares a
    /// slot with the first.
    /// </summary>
    int coin_get_count;
    public GameObject Instantiate_Obj;

    /// <summary>
    /// Static, so every instance of this class reads and writes the same total.
    /// </summary>
    public static decimal coin = 0;

    public Text Coin_Text;

    /// <summary>
    /// World point where every coin flight ends; it is the last path point.
    /// </summary>
    Vector3 pos_end = new Vector3(-2.6f, 3.7f, 0);
    int instantiate_count = 80;

    private void Awake()
    {
        // Runs in Awake so DOTween is set up before any coroutine below starts a DOPath tween.
        DOTween.Init();
    }
    void Start() {
        CoinGet_Obj = new GameObject[instantiate_count];
        CoinGet_Obj[0] = Instantiate_Obj;
        for (int i = 1; i < CoinGet_Obj.Length; i++)
        {
            CoinGet_Obj[i] = Instantiate(Instantiate_Obj, transform.position, transform.rotation);
        }
        // A stored total at or above the cap is clamped and shown with the （MAX） suffix, the same
        // check each credit repeats.
        if (coin >= 69999999999999999999999999999m)
        {
            coin = 69999999999999999999999999999m;
            Coin_Text.text = TextAllPreview.TextSplit(69999999999999999999999999999m);
            Coin_Text.text += "（MAX）";
        }
        else
        {
            Coin_Text.text = TextAllPreview.TextSplit(coin);
        }
    }

    public void CoinGetSetView(decimal damage, float x, float y, bool drift_right = true, bool activeCoin = true) {
        if (_EnemySettingMaster.enemy_attack_stop_flag) return;

        // Caps the hit at the enemy's remaining HP so overkill pays no extra: HP 30 with damage
        // 500 becomes 30, and 30/10 floored credits 3 coins.
        if (_EnemySettingMaster.enemy_hp_gage < damage)
        {
            damage = _EnemySettingMaster.enemy_hp_gage;
        }
        // coin_get_count is passed by value, so each coroutine keeps its own slot while the
        // counter moves on.
        StartCoroutine(CoinGet_Active_IE(coin_get_count, System.Math.Floor(damage/10), x, y, drift_right, activeCoin));
    }
    public IEnumerator CoinGet_Active_IE(int textCount, decimal damage, float x, float y, bool drift_right, bool activeCoin) {
        if (activeCoin)
        {
            float rand_x = 3.5f;
            // With drift_right false the coin drifts left before it flies to the counter.
            if (!drift_right)
            {
                rand_x *= -1;
            }
            float rand = Random.Range(0.0f, rand_x);
            CoinGet_Obj[textCount].SetActive(true);
            CoinGet_Obj[textCount].transform.position = new Vector3(x, y, 0);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(x + rand, y + 2.0f, 0);
            _paths[1] = pos_end;
            CoinGet_Obj[textCount].transform.DOPath(_paths, 2.0f, PathType.CatmullRom, PathMode.Full3D).SetEase(Ease.InQuad);
            // The index advances only when a coin is shown; with activeCoin false no pool slot is
            // taken.
            if (coin_get_count == CoinGet_Obj.Length - 1)
            {
                coin_get_count = 0;
            }
            else
            {
                coin_get_count++;
            }
        }
        // Limits the amount to enemy_hp_gage when it meets or exceeds it: HP 30 and amount 50 give
        // damage_dec 20 and a final 30. This runs before the wait, against the HP at that moment.
        if (_EnemySettingMaster.enemy_hp_gage - damage <= 0)
        {
            decimal damage_dec = (_EnemySettingMaster.enemy_hp_gage - damage) * -1;
            damage -= damage_dec;
        }
        
        // Matches the 2-second tween, so the credit lands as the sprite reaches the counter.
        yield return new WaitForSeconds(2.0f);
        if (activeCoin)
        {
            CoinGet_Obj[textCount].SetActive(false);
        }
        coin += System.Math.Floor(damage);
        if (coin >= 69999999999999999999999999999m)
        {
            coin = 69999999999999999999999999999m;
            Coin_Text.text = TextAllPreview.TextSplit(69999999999999999999999999999m);
            Coin_Text.text += "（MAX）";
        }
        else
        {
            Coin_Text.text = TextAllPreview.TextSplit(coin);
        }
        // Pulses and plays sound 19 only while the icon is at rest, so coins landing during one
        // 0.05-second pulse don't restart it or stack the sound.
        if (MasterCoin_UI_Obj.transform.localScale == new Vector3(1, 1, 1))
        {
            StartCoroutine(CoinSizeUpLow());
            MasterAudioSet.AudioSelectGet(19);
        }
        _MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
        // Keeps the highest coin total seen.
        if (MainStatusMaster.date_value_6 < coin)
        {
            MainStatusMaster.date_value_6 = coin;
        }
    }
    public IEnumerator CoinSizeUpLow() {
        MasterCoin_UI_Obj.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        yield return new WaitForSeconds(0.05f);
        MasterCoin_UI_Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
    /// <summary>
    /// Only floors the result; there is no cap check, menu refresh or record update on this path.
    /// </summary>
    public void CoinDownSet(decimal downCoin)
    {
        coin = System.Math.Floor(coin-downCoin);
        Coin_Text.text = TextAllPreview.TextSplit(coin);
    }

    public void CoinGetDiamond(decimal damage, float x, float y)
    {
        // Unlike CoinGetSetView, this path ignores enemy_attack_stop_flag and the HP cap and
        // divides by 10 only when crediting.
        StartCoroutine(CoinGetDiamond_Active_IE(coin_get_count, damage, x, y));
    }
    public IEnumerator CoinGetDiamond_Active_IE(int textCount, decimal damage, float x, float y)
    {
        // Offsets are only positive here, so these coins always drift right.
        float rand_x = 3.5f;
        float rand = Random.Range(0.0f, rand_x);
        CoinGet_Obj[textCount].SetActive(true);
        CoinGet_Obj[textCount].transform.position = new Vector3(x, y, 0);

        Vector3[] _paths = new Vector3[2];
        _paths[0] = new Vector3(x + rand, y + 2.0f, 0);
        _paths[1] = pos_end;
        CoinGet_Obj[textCount].transform.DOPath(_paths, 2.0f, PathType.CatmullRom, PathMode.Full3D).SetEase(Ease.InQuad);
        if (coin_get_count == CoinGet_Obj.Length - 1)
        {
            coin_get_count = 0;
        }
        else
        {
            coin_get_count++;
        }
        yield return new WaitForSeconds(2.0f);
        CoinGet_Obj[textCount].SetActive(false);
        coin += System.Math.Floor(damage/10);
        if (coin >= 69999999999999999999999999999m)
        {
            coin = 69999999999999999999999999999m;
            Coin_Text.text = TextAllPreview.TextSplit(69999999999999999999999999999m);
            Coin_Text.text += "（MAX）";
        }
        else
        {
            Coin_Text.text = TextAllPreview.TextSplit(coin);
        }
        if (MasterCoin_UI_Obj.transform.localScale == new Vector3(1, 1, 1))
        {
            StartCoroutine(CoinSizeUpLow());
            MasterAudioSet.AudioSelectGet(19);
        }
        _MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
        if(MainStatusMaster.date_value_6 < coin)
        {
            MainStatusMaster.date_value_6 = coin;
        }
    }
    /// <summary>
    /// Adds floor(value/10) loopValue times and returns the amount actually added. At the cap it
    /// takes the overshoot back and returns at once: coin at cap minus 5, value 100 and loopValue 3
    /// adds 10, trims 5 and returns 5. A loopValue of 0 or less adds nothing but still refreshes
    /// the text and menu.
    /// </summary>
    public decimal CoinGetMovie(decimal value, int loopValue)
    {
        decimal coinDecimal = 0;
        for (int i = 0; i < loopValue; i++)
        {
            coin += System.Math.Floor(value / 10);
            coinDecimal += System.Math.Floor(value / 10);
            if (coin >= 69999999999999999999999999999m)
            {
                coinDecimal -= coin - 69999999999999999999999999999m;
                coin = 69999999999999999999999999999m;
                Coin_Text.text = TextAllPreview.TextSplit(69999999999999999999999999999m);
                Coin_Text.text += "（MAX）";
                _MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
                return coinDecimal;
            }
        }
        Coin_Text.text = TextAllPreview.TextSplit(coin);
        _MenuButtonSystemMaster.MenuButtonActiveCoinDecision();
        return coinDecimal;
    }
}

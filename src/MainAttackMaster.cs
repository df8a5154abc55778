/*
 * Drives every attack on the battle screen: player taps, six triggered skills, passive skill
 * multipliers, a closing full-attack burst, and endless auto-attack loops for seventeen helper
 * characters. Most hits report to the same collaborators in the same order: combo count, damage
 * text, coin drop, enemy damage, then the limit-time damage tally. Taps and skill 1 share one pool
 * of effect objects and one rolling index into it. Skills 2 to 5 raise timed flags that the tap
 * damage and coin formulas read. Start must build the pools and timers before any tap, and the
 * public helper coroutines loop until stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ValviLix.UnityTimers;

public class MainAttackMaster : MonoBehaviour
    {
    /// <summary>
    /// Collaborators called by the hit routines; each must be assigned before attacks begin, since
    /// every hit calls straight into them.
    /// </summary>
    public AttackDamagePreview _AttackDamagePreview;
    public EnemySettingMaster _EnemySettingMaster;
    public CoinGetMaster _CoinGetMaster;
    public FullAttackModeSystem _FullAttackModeSystem;
    public SkillCoolDownSystem _SkillCoolDownSystem;

    /// <summary>
    /// Template for the screen-tap pool; it becomes slot 0 itself and Start clones it into the
    /// remaining slots.
    /// </summary>
    public GameObject Instantiate_ScreenTapEffect_Obj;  //インスタンス生成用画面タップエフェクトオブジェクト
    /// <summary>
    /// Pool of instantiate_tap_effect_count (40) markers used round-robin by ScreenTapEffect_IE, so
    /// a slot comes round again after 40 further taps.
    /// </summary>
    GameObject[] ScreenTapEffect;   //画面をタップしたエフェクト座標の配列
    /// <summary>
    /// instantiate_count (60) sizes both TapEffect and timer; instantiate_tap_effect_count (40)
    /// sizes ScreenTapEffect; screen_tap_effect_count is the next ScreenTapEffect slot and wraps
    /// from 39 back to 0.
    /// </summary>
    int instantiate_count = 60, instantiate_tap_effect_count = 40, screen_tap_effect_count;   //生成数,配列番号
    /// <summary>
    /// Held false for 0.01 s after each tap attack by TapEffectSimultaneous; TapAttack_Button
    /// ignores presses while it is false.
    /// </summary>
    bool tap_effect_simultaneous = true;  //タップ時エフェクト同時発生許可


    /// <summary>
    /// Template for the tap and skill 1 effect pool; Start uses it as TapEffect[0] and clones it
    /// for slots 1 to 59.
    /// </summary>
    public GameObject TapEffectInstantiate_Obj; //インスタンス生成用タップエフェクトオブジェクト
    /// <summary>
    /// Indexed through tap_attack_effect_count; a slot stays active until its timer finishes for a
    /// tap, or until its coroutine ends for a skill 1 hit.
    /// </summary>
    GameObject[] TapEffect; //タップ時,スキル時魔王エフェクトの配列

    /// <summary>
    /// True only while SkillAttack_0_IE runs; TapAttack_Button returns early while it is set, so
    /// taps are refused for the roughly 3 s of skill 0.
    /// </summary>
    bool SkillAttackTapStop;    //スキル1で使用予定

    /// <summary>
    /// Shown from the third chant frame of skill 0 until the sequence ends.
    /// </summary>
    public GameObject SkillChant;    //スキル詠唱エフェクト
    /// <summary>
    /// Activated when skill 0's fire lands and hidden 1.5 s later.
    /// </summary>
    public GameObject SkillEffect_0; //スキル1エフェクト
    /// <summary>
    /// Kept active for the whole skill 1 timer and hidden by that timer's Finished handler.
    /// </summary>
    public GameObject SkillEffect_1; //スキル1エフェクト
    /// <summary>
    /// SkillAttack_1_IE shows index 0 and then index 2, so the array needs at least three entries.
    /// </summary>
    public Sprite[] SkillEffect_1_sprite;    //スキル1エフェクト
    /// <summary>
    /// Renderer whose sprite SkillAttack_1_IE swaps on every skill 1 hit.
    /// </summary>
    public SpriteRenderer SkillEffect_1_sp;  //スキル1エフェクト

    /// <summary>
    /// Each flag is true only during its skill's 30-second coroutine. The critical, hundo and coin
    /// fever flags are read when a tap computes damage or coins; skill_reihai_set_flag is read
    /// through SkillAttack_3_FullAttackMode.
    /// </summary>
    bool skill_critical_set_flag,   //スキルクリティカル確認フラグ
        skill_reihai_set_flag,  //スキル礼拝所フラグ
        skill_hundo_set_flag,   //スキル本塁点フラグ
        skill_coin_fever_set_flag;  //スキルコインフィーバーフラグ

    /// <summary>
    /// Shown for the whole FullAttackMode_LastAttack_IE sequence, about 4.3 s (0.3 intro, ten 0.15
    /// s gaps, 2.5 s tail).
    /// </summary>
    public GameObject LastAttack_Obj;   //フルアタック終了時表示オブジェクト

    /// <summary>
    /// Next TapEffect slot. Both TapEffect_Active and SkillAttack_1_IE advance it, wrapping from
    /// TapEffect.Length - 1 (59) back to 0.
    /// </summary>
    int tap_attack_effect_count;    //タップorスキル魔王用エフェクトの順番


    //魔王娘
    public Sprite[] MaouMusume_sprite;  //画像
    /// <summary>
    /// Index 0 is the idle pose restored after every attack, taps step through 1 to 3, and skill 0
    /// also uses 4 and 5, so MaouMusume_sprite needs at least six entries.
    /// </summary>
    public SpriteRenderer MaouMusume_sp; //描画先

    //お姉さん
    public Sprite[] OnnaKisi_sprite;  //画像
    /// <summary>
    /// Every helper below has the same four fields: a sprite array and renderer animated by its
    /// _Action_IE coroutine, the object that coroutine moves out and back, and a weapon object
    /// shown during the hit. Melee helpers use sprites 0 to 3; the six caster helpers also use 4
    /// and 5.
    /// </summary>
    public SpriteRenderer OnnaKisi_sp; //描画先
    public GameObject OnnaKisi_Obj; //キャラオブジェクト
    /// <summary>
    /// The weapon's world x minus 0.8, together with its y, is where this helper's coin appears.
    /// </summary>
    public GameObject OnnaKisi_Weapon; //武器オブジェクト

    //冒険者
    public Sprite[] Boukensya_sprite;  //画像
    public SpriteRenderer Boukensya_sp; //描画先
    public GameObject Boukensya_Obj;    //キャラオブジェクト
    public GameObject Boukensya_Weapon; //武器オブジェクト

    //戦士
    public Sprite[] Senshi_sprite;  //画像
    public SpriteRenderer Senshi_sp; //描画先
    public GameObject Senshi_Obj;
    public GameObject Senshi_Weapon;

    //格闘家
    public Sprite[] Kakutouka_sprite;  //画像
    public SpriteRenderer Kakutouka_sp; //描画先
    public GameObject Kakutouka_Obj;
    public GameObject Kakutouka_Weapon;

    //獣人族
    public Sprite[] Juujinzoku_sprite;  //画像
    public SpriteRenderer Juujinzoku_sp; //描画先
    public GameObject Juujinzoku_Obj;
    public GameObject Juujinzoku_Weapon;

    //魔術師
    public Sprite[] Majutushi_sprite;  //画像
    /// <summary>
    /// Majutushi is a caster: its swing alternates sprites 4 and 5 before frames 1 to 3, so the
    /// array needs six entries.
    /// </summary>
    public SpriteRenderer Majutushi_sp; //描画先
    public GameObject Majutushi_Obj;
    public GameObject Majutushi_Weapon;

    //剣士
    public Sprite[] Kenshi_sprite;  //画像
    public SpriteRenderer Kenshi_sp; //描画先
    public GameObject Kenshi_Obj;
    public GameObject Kenshi_Weapon;

    //岩男
    public Sprite[] Ganman_sprite;  //画像
    public SpriteRenderer Ganman_sp; //描画先
    public GameObject Ganman_Obj;
    public GameObject Ganman_Weapon;

    //侍
    public Sprite[] Samurai_sprite;  //画像
    public SpriteRenderer Samurai_sp; //描画先
    public GameObject Samurai_Obj;
    public GameObject Samurai_Weapon;

    //暗殺者
    public Sprite[] Asashin_sprite;  //画像
    public SpriteRenderer Asashin_sp; //描画先
    public GameObject Asashin_Obj;
    public GameObject Asashin_Weapon;

    //錬金術士
    public Sprite[] Renkinjutushi_sprite;  //画像
    /// <summary>
    /// Caster helper; needs six sprites for the same reason as Majutushi.
    /// </summary>
    public SpriteRenderer Renkinjutushi_sp; //描画先
    public GameObject Renkinjutushi_Obj;
    public GameObject Renkinjutushi_Weapon;

    //女神
    public Sprite[] Megami_sprite;  //画像
    /// <summary>
    /// Caster helper; needs six sprites.
    /// </summary>
    public SpriteRenderer Megami_sp; //描画先
    public GameObject Megami_Obj;
    public GameObject Megami_Weapon;

    //ビストリーマ
    public Sprite[] Bisutoteima_sprite;  //画像
    /// <summary>
    /// Caster helper; needs six sprites.
    /// </summary>
    public SpriteRenderer Bisutoteima_sp; //描画先
    public GameObject Bisutoteima_Obj;
    public GameObject Bisutoteima_Weapon;

    //海賊
    public Sprite[] Kaizoku_sprite;  //画像
    public SpriteRenderer Kaizoku_sp; //描画先
    public GameObject Kaizoku_Obj;
    public GameObject Kaizoku_Weapon;

    //ネクロマンサー
    public Sprite[] Nekuromansa_sprite;  //画像
    /// <summary>
    /// Caster helper; needs six sprites.
    /// </summary>
    public SpriteRenderer Nekuromansa_sp; //描画先
    public GameObject Nekuromansa_Obj;
    public GameObject Nekuromansa_Weapon;

    //プリースト
    public Sprite[] Purisuto_sprite;  //画像
    /// <summary>
    /// Caster helper; needs six sprites.
    /// </summary>
    public SpriteRenderer Purisuto_sp; //描画先
    public GameObject Purisuto_Obj;
    public GameObject Purisuto_Weapon;

    //グラディエーター
    public Sprite[] Guradelieta_sprite;  //画像
    public SpriteRenderer Guradelieta_sp; //描画先
    public GameObject Guradelieta_Obj;
    public GameObject Guradelieta_Weapon;



    /// <summary>
    /// Screen position of the touch most recently read by Update.
    /// </summary>
    Vector2 pos;

    /// <summary>
    /// One Timer per TapEffect slot; TapEffect_Active replaces the slot's entry on each tap, so the
    /// sprite animation and hide step belong to that slot.
    /// </summary>
    Timer[] timer; //タイマー

    /// <summary>
    /// Transforms marking the upper and lower bounds; Start converts their world positions to
    /// screen points once.
    /// </summary>
    public Transform Pos_Up,Pos_Low;    //ダメージテキスト座標限界値

    /// <summary>
    /// Screen-space copies of Pos_Up and Pos_Low, computed in Start with Camera.main, so they
    /// reflect the camera as it was at that moment.
    /// </summary>
    Vector2 pos_0,pos_1;    //タップ座標

    /// <summary>
    /// HideInInspector keeps this public for other scripts while leaving it out of the Inspector.
    /// </summary>
    [HideInInspector]
    public bool touch_menu_flag;    //メニュー起動時判定




    /// <summary>
    /// DOTween is initialised in Awake, which Unity runs before any Start, so skill tweens, camera
    /// shakes and helper moves find it ready.
    /// </summary>
    void Awake()
    {
        DOTween.Init();
    }

    void Start()
    {
        // Slot 0 is the template itself rather than a clone, so the pool holds exactly
        // instantiate_count objects including the scene original.
        TapEffect = new GameObject[instantiate_count];
        TapEffect[0] = TapEffectInstantiate_Obj;
        for (int i = 1; i < TapEffect.Length; ++i)
        {
            // Clones spawn at this object's transform; a tap or skill hit gives them their real
            // position when it activates them.
            TapEffect[i] = Instantiate(TapEffectInstantiate_Obj, transform.position, transform.rotation);
            //2個目以降は左右反転
            if((i%2)==1)
        {
                // Only odd indices (1, 3, 5, ...) are flipped, so consecutive tap effects
                // alternate facing, while slot 0 keeps the template's own flip.
                TapEffect[i].GetComponent<SpriteRenderer>().flipX = true;
            }
        }

        // Same pattern as TapEffect: the screen-tap template becomes slot 0 and 39 clones fill the
        // rest.
        ScreenTapEffect = new GameObject[instantiate_tap_effect_count];
        ScreenTapEffect[0] = Instantiate_ScreenTapEffect_Obj;
        for (int i = 1; i < ScreenTapEffect.Length; ++i)
        {
            ScreenTapEffect[i] = Instantiate(Instantiate_ScreenTapEffect_Obj, transform.position, transform.rotation);
        }


        // There is one timer per TapEffect slot. TapEffect_Active indexes both arrays with the
        // same number, so both must keep the length instantiate_count.
        timer = new Timer[instantiate_count];

        // Filled with fresh Timers so every slot is non-null before the first tap, even though
        // TapEffect_Active replaces each entry when its slot is used.
        for (int i = 0; i < instantiate_count; i++)
        {
            timer[i] = new Timer();
        }

        // Camera.main must exist when Start runs; WorldToScreenPoint maps the bound transforms to
        // pixel coordinates.
        pos_0 = Camera.main.WorldToScreenPoint(Pos_Up.position);
        pos_1 = Camera.main.WorldToScreenPoint(Pos_Low.position);
    }

    /// <summary>
    /// Returns the random idle wait, in seconds, before a helper's next attack. The helper number
    /// select (1 to 17) is passed to ItemSetAttackSpeed.
    /// </summary>
    float CharMoveTimeSet(int select)
    {
        // With privilege_flag_04 set the wait is zero, so a helper begins its next wind-up as soon
        // as the previous loop ends.
        if (MainStatusMaster.privilege_flag_04)
        {
            return 0.0f;
        }
        float speed_rate = 1.0f;
        // Full attack mode doubles speed_rate, which halves both ends of the range below.
        if (_FullAttackModeSystem.full_attack_mode_flag)
        {
            speed_rate = 2.0f;
        }
        else
        {
            speed_rate = 1.0f;
        }
        // Range is (3 - s) to (6 - s), divided by speed_rate, where s is
        // ItemSetAttackSpeed(select). For s = 1 that is 2 to 5 s normally, and 1 to 2.5 s in full
        // attack mode.
        return UnityEngine.Random.Range((3.0f - MainStatusMaster.ItemSetAttackSpeed(select))/speed_rate, (6.0f - MainStatusMaster.ItemSetAttackSpeed(select))/speed_rate);
    }

    //スキル発動ボタン
    public void SkillAttack_Button(int value)
    {
        // Counts skill uses in date_value_7, stopping once it reaches the cap in the condition so
        // the decimal never grows past it.
        if(MainStatusMaster.date_value_7<69999999999999999999999999999M)
        {
            MainStatusMaster.date_value_7++;
        }
        // The cooldown coroutine starts for every value, including ones the switch below does not
        // handle.
        StartCoroutine(_SkillCoolDownSystem.SkillInvocation_IE(value));
        // Values 0 and 2 to 5 start coroutines, and 1 starts a Timer-driven barrage; any other
        // value only counts the use and starts the cooldown.
        switch (value)
        {
            case 0:
                StartCoroutine(SkillAttack_0_IE());
                break;
            case 1:
                SkillAttack_1();
                break;
            case 2:
                StartCoroutine(SkillAttack_2_IE());
                break;
            case 3:
                StartCoroutine(SkillAttack_3_IE());
                break;
            case 4:
                StartCoroutine(SkillAttack_4_IE());
                break;
            case 5:
                StartCoroutine(SkillAttack_5_IE());
                break;
        }
    }

    /// <summary>
    /// Skill 0: a chant animation, one large hit worth MaouMusume_Attack × SkillMultiple_0, and a
    /// camera shake, then a reset. The waits add up to 3.0 s (0.4 chant, 0.5 hold, 0.2 cast, 0.4
    /// impact, 1.5 aftermath), all under SkillAttackTapStop.
    /// </summary>
    IEnumerator SkillAttack_0_IE()   //スキル:超火炎魔法
    {
        // Set first so taps are refused for the whole sequence; the last line clears it.
        SkillAttackTapStop = true;

        // Coin spawn point, drawn once: x in [-2.5, -0.7] and y in [-0.8, 1.0], the same area the
        // tap effects use.
        float x = UnityEngine.Random.Range(-2.5f, -0.7f);
        float y = UnityEngine.Random.Range(-0.8f, 1.0f);

        // Sprites 4 and 5 alternate as the chant, and SkillChant appears midway through.
        MaouMusume_sp.sprite = MaouMusume_sprite[4];
        yield return new WaitForSeconds(0.1f);
        MaouMusume_sp.sprite = MaouMusume_sprite[5];
        yield return new WaitForSeconds(0.1f);
        MaouMusume_sp.sprite = MaouMusume_sprite[4];
        SkillChant.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        MaouMusume_sp.sprite = MaouMusume_sprite[5];
        yield return new WaitForSeconds(0.1f);
        MaouMusume_sp.sprite = MaouMusume_sprite[4];

        yield return new WaitForSeconds(0.5f);

        // Frames 1 to 3 form the cast; the effect and sound 16 fire on frame 3.
        MaouMusume_sp.sprite = MaouMusume_sprite[1];
        yield return new WaitForSeconds(0.1f);
        MaouMusume_sp.sprite = MaouMusume_sprite[2];
        yield return new WaitForSeconds(0.1f);
        MaouMusume_sp.sprite = MaouMusume_sprite[3];
        SkillEffect_0.SetActive(true);
        MasterAudioSet.AudioSelectGet(16);

        // The 0.4 s gap lets the effect play before the damage lands.
        yield return new WaitForSeconds(0.4f);

        _FullAttackModeSystem.ComboAttackSet();
        // The product is recomputed for each of the four calls. Unlike tap damage, it gets no
        // item, privilege or skill 4 multiplier and no critical roll.
        _AttackDamagePreview.SkillDamageTextSetView(MainStatusMaster.MaouMusume_Attack * MainStatusMaster.SkillMultiple_0);   //ダメージテキスト表示
        _CoinGetMaster.CoinGetSetView(MainStatusMaster.MaouMusume_Attack * MainStatusMaster.SkillMultiple_0,x,y,true,true);  //コイン獲得
        _EnemySettingMaster.AttackDamage(MainStatusMaster.MaouMusume_Attack * MainStatusMaster.SkillMultiple_0); //ダメージ処理
        _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.MaouMusume_Attack * MainStatusMaster.SkillMultiple_0);

        // Horizontal-only shake lasting 1.0 s: strength 0.5 on x, 10 vibrations, zero randomness,
        // and snapping to whole values.
        Camera.main.DOShakePosition(1.0f, new Vector3(0.5f, 0.0f, 0.0f), 10, 0, true);

        // Sprite, chant and effect are reset 1.5 s after impact, once the 1.0 s shake has
        // finished.
        yield return new WaitForSeconds(1.5f);
        MaouMusume_sp.sprite = MaouMusume_sprite[0];
        SkillChant.SetActive(false);
        SkillEffect_0.SetActive(false);

        SkillAttackTapStop = false;
    }

    /// <summary>
    /// Skill 1: a 30 s Timer with a 0.1 s span. Each Elapsed call fires one hit effect, every tenth
    /// call adds a SkillAttack_Add_1 burst, and Finished hides SkillEffect_1.
    /// </summary>
    void SkillAttack_1()   //スキル:大地の大怪球魔法
    {
        SkillEffect_1.SetActive(true);

        // A new local Timer for each activation. The lambdas capture it and skill_1_add_count, so
        // repeated activations each keep their own count.
        Timer _time = new Timer();
        float time = 30.0f, span = 0.1f;
        int skill_1_add_count = 0;

        // No callback is passed to Start; the work is attached to Elapsed and Finished below.
        _time.Start(time, span, null);
        _time.Elapsed += (float timeLeft) => {
            MasterAudioSet.AudioSelectGet(0);
            // The current tap_attack_effect_count is passed by value, so the coroutine keeps its
            // slot even after the shared index moves on.
            StartCoroutine(SkillAttack_1_IE(tap_attack_effect_count));
            skill_1_add_count++;
            // Counts 10, 20, 30 and so on trigger the bonus; for example, after 25 calls two
            // bursts have run.
            if(skill_1_add_count%10==0)
            {
                SkillAttack_Add_1();
            }
    };
        _time.Finished += () => {
            SkillEffect_1.SetActive(false);
        };
    }

    /// <summary>
    /// One skill 1 hit: it places the next pooled TapEffect at a random point, applies an
    /// unmodified MaouMusume_Attack hit, flashes the skill sprite, and hides the slot 0.39 s later.
    /// </summary>
    IEnumerator SkillAttack_1_IE(int tapCount) //スキルエフェクト表示
    {
        float x = UnityEngine.Random.Range(-2.5f, -0.7f);
        float y = UnityEngine.Random.Range(-0.8f, 1.0f);
        Vector2 pos = new Vector2(x, y);

        TapEffect[tapCount].SetActive(true);
        TapEffect[tapCount].transform.position = pos;
        // Advances the index shared with TapEffect_Active, wrapping from 59 to 0. Only the shared
        // field moves; tapCount stays the slot this call uses.
        if (tap_attack_effect_count == TapEffect.Length - 1)
        {
            tap_attack_effect_count = 0;
        }
        else
        {
            tap_attack_effect_count++;
        }

        _FullAttackModeSystem.ComboAttackSet();
        // Plain MaouMusume_Attack with the critical flag false; no item, skill or privilege
        // multiplier applies to skill 1 hits.
        _AttackDamagePreview.DamageTextSetView(MainStatusMaster.MaouMusume_Attack,false);   //ダメージテキスト表示
        _CoinGetMaster.CoinGetSetView(MainStatusMaster.MaouMusume_Attack, x, y, true, true);  //コイン獲得
        _EnemySettingMaster.AttackDamage(MainStatusMaster.MaouMusume_Attack); //ダメージ処理
        _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.MaouMusume_Attack);


        // Shows index 0 and then index 2 of SkillEffect_1_sprite; index 1 is not used here.
        SkillEffect_1_sp.sprite = SkillEffect_1_sprite[0];
        yield return new WaitForSeconds(0.03f);
        SkillEffect_1_sp.sprite = SkillEffect_1_sprite[2];
        yield return new WaitForSeconds(0.36f);

        TapEffect[tapCount].SetActive(false);
    }

    /// <summary>
    /// Bonus burst: SkillMultiple_1 extra hits of MaouMusume_Attack, all in the same frame, with
    /// coins at the origin and no damage text. A value of 3 adds three combo counts and three
    /// damage calls; zero or less adds nothing.
    /// </summary>
    void SkillAttack_Add_1()   //スキル1追加
    {
        for (int i=0; i<MainStatusMaster.SkillMultiple_1;i++)
        {
            _FullAttackModeSystem.ComboAttackSet();
            // Coin position (0, 0) and a false last argument set these coins apart from every
            // other coin call in the class.
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.MaouMusume_Attack, 0.0f, 0.0f, true, false);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.MaouMusume_Attack); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.MaouMusume_Attack);
        }
    }

    /// <summary>
    /// Skill 2 window: raises skill_critical_set_flag for thirty one-second waits, about 30 s,
    /// during which SkillAttack_2_Critical can roll.
    /// </summary>
    IEnumerator SkillAttack_2_IE()   //スキル:究極属性付与
    {
        skill_critical_set_flag = true;
        for (int i = 0; i < 30; i++)
        {
            yield return new WaitForSeconds(1f);
        }
        skill_critical_set_flag = false;
    }
    /// <summary>
    /// Critical multiplier for a tap, 1.0 normally. While skill 2 is active, Random.Range(0, 100)
    /// gives 0 to 99, and a roll below SkillMultiple_2 returns 1.8. For example, SkillMultiple_2 =
    /// 25 succeeds on 25 of the 100 values; 0 never succeeds and 100 or more always does.
    /// </summary>
    decimal SkillAttack_2_Critical()    //スキル2:クリティカル判定
    {
        decimal critical = 1.0M;
        if (skill_critical_set_flag)
        {
            int random = UnityEngine.Random.Range(0, 100);
            if (random < MainStatusMaster.SkillMultiple_2)
            {
                critical = 1.8M;
            }
        }
        return critical;
    }

    /// <summary>
    /// Skill 3 window: skill_reihai_set_flag stays up for about 30 s.
    /// </summary>
    IEnumerator SkillAttack_3_IE()   //スキル:礼拝所
    {
        skill_reihai_set_flag = true;
        for (int i = 0; i < 30; i++)
        {
            yield return new WaitForSeconds(1f);
        }
        skill_reihai_set_flag = false;
    }
    /// <summary>
    /// Returns (int)SkillMultiple_3 while skill 3 is active, and 0 otherwise; the cast drops any
    /// fraction, so 4.7 becomes 4.
    /// </summary>
    public int SkillAttack_3_FullAttackMode()   //スキル3:リンチ開始
    {
        int damage = 0; ;
        if (skill_reihai_set_flag)
        {
            damage = (int)MainStatusMaster.SkillMultiple_3;
        }
        return damage;
    }

    /// <summary>
    /// Skill 4 window: skill_hundo_set_flag stays up for about 30 s.
    /// </summary>
    IEnumerator SkillAttack_4_IE()   //スキル:エンドゾーン
    {
        skill_hundo_set_flag = true;
        for (int i = 0; i < 30; i++)
        {
            yield return new WaitForSeconds(1f);
        }
        skill_hundo_set_flag = false;
    }
    /// <summary>
    /// Tap damage multiplier: 1.0 while skill 4 is idle, otherwise (Skill_Level_4 +
    /// SkillMultiple_4)/100 + 0.9. Level 5 with multiple 15 gives 20/100 + 0.9 = 1.1, while level 1
    /// with multiple 9 gives exactly 1.0.
    /// </summary>
    decimal SkillAttack_4_PowerUp()  //スキル4:攻撃力アップ
    {
        decimal power_up = 1.0M;
        if (skill_hundo_set_flag)
        {
          power_up = (MainStatusMaster.Skill_Level_4+ MainStatusMaster.SkillMultiple_4)/100.0M+0.9M;
        }
        return power_up;
    }

    /// <summary>
    /// Skill 5 window: skill_coin_fever_set_flag stays up for about 30 s.
    /// </summary>
    IEnumerator SkillAttack_5_IE()   //スキル:コインフィーバー
    {
        skill_coin_fever_set_flag = true;
        for (int i = 0; i < 30; i++)
        {
            yield return new WaitForSeconds(1f);
        }
        skill_coin_fever_set_flag = false;
    }
    /// <summary>
    /// Tap coin multiplier with the same shape as skill 4: (Skill_Level_5 + SkillMultiple_5)/100 +
    /// 0.9 while active, and 1.0 otherwise.
    /// </summary>
    decimal SkillAttack_5_CoinFever()  //スキル5:コイン獲得量アップ
    {
        decimal coin_up_set = 1.0M;
        if (skill_coin_fever_set_flag)
        {
            coin_up_set = (MainStatusMaster.Skill_Level_5+ MainStatusMaster.SkillMultiple_5) / 100.0M +0.9M;
        }
        return coin_up_set;
    }

    /// <summary>
    /// Passive coin multiplier with no timer: it applies whenever Skill_Level_6 is at least 1, and
    /// level 0 leaves 1.0. TapEffect_Active multiplies it with the skill 5 value, e.g. 1.1 × 1.2 =
    /// 1.32 times the tap damage in coins.
    /// </summary>
    decimal SkillAttack_6()    //スキル6:コイン獲得量アップ
    {
        decimal coin_up_set = 1.0M;
        if (MainStatusMaster.Skill_Level_6 >= 1)
        {
            coin_up_set = (MainStatusMaster.Skill_Level_6+ MainStatusMaster.SkillMultiple_6) / 100.0M +0.9M;
        }
        return coin_up_set;
    }

    /// <summary>
    /// Static passive multiplier using the same (level + multiple)/100 + 0.9 formula, active from
    /// Skill_Level_7 = 1. Being static, it needs no instance of this class.
    /// </summary>
    public static decimal SkillAttack_7()   //スキル7:魔王攻撃力アップ
    {
        decimal power_up = 1.0M;
        if (MainStatusMaster.Skill_Level_7 >= 1)
        {
            power_up = (MainStatusMaster.Skill_Level_7+ MainStatusMaster.SkillMultiple_7) / 100.0M +0.9M;
        }
        return power_up;
    }

    /// <summary>
    /// Static passive bonus: (int)SkillMultiple_8 once Skill_Level_8 is at least 1, otherwise 0.
    /// The cast truncates toward zero.
    /// </summary>
    public static int SkillAttack_8()   //スキル8:リンチアップ
    {
        int lync_up = 0;
        if (MainStatusMaster.Skill_Level_8 >= 1)
        {
            lync_up = (int)MainStatusMaster.SkillMultiple_8;
        }
        return lync_up;
    }

    /// <summary>
    /// Static passive bonus: (int)SkillMultiple_9 once Skill_Level_9 is at least 1, otherwise 0.
    /// </summary>
    public static int SkillAttack_9()   //スキル9:究極スキル超長
    {
        int time_up = 0;
        if (MainStatusMaster.Skill_Level_9 >= 1)
        {
            time_up = (int)MainStatusMaster.SkillMultiple_9;
        }
        return time_up;
    }

    /// <summary>
    /// Static passive multiplier using the same (level + multiple)/100 + 0.9 shape; it stays 1.0
    /// until Skill_Level_10 reaches 1.
    /// </summary>
    public static decimal SkillAttack_10()  //スキル10:ユニット攻撃力アップ
    {
        decimal power_up = 1.0M;
        if (MainStatusMaster.Skill_Level_10 >= 1)
        {
            power_up = (MainStatusMaster.Skill_Level_10+ MainStatusMaster.SkillMultiple_10) / 100.0M + 0.9M;
        }
        return power_up;
    }

    /// <summary>
    /// Closing burst: ten hits 0.15 s apart, each worth MaouMusume_Attack × (value / 2), all
    /// dropping coins at one random point. value / 2 is integer division, so value 7 gives 3 and
    /// value 1 gives 0 damage.
    /// </summary>
    public IEnumerator FullAttackMode_LastAttack_IE(int value) {
        float x = UnityEngine.Random.Range(-2.5f, -0.7f);
        float y = UnityEngine.Random.Range(-0.8f, 1.0f);

        // Shown before the sound and kept on until the final 2.5 s wait ends.
        LastAttack_Obj.SetActive(true);
        MasterAudioSet.AudioSelectGet(17);

        yield return new WaitForSeconds(0.3f);
        // The shake starts after the 0.3 s intro and lasts 1.5 s, the same span as the ten 0.15 s
        // hit gaps.
        Camera.main.DOShakePosition(1.5f, new Vector3(0.5f, 0.0f, 0.0f), 10, 0, true);  //カメラ振動
        for (int i = 0; i < 10; i++)
        {
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.SkillDamageTextSetView(MainStatusMaster.MaouMusume_Attack * (value / 2));   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.MaouMusume_Attack * (value / 2), x, y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.MaouMusume_Attack * (value / 2)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.MaouMusume_Attack * (value / 2));
            yield return new WaitForSeconds(0.15f);
        }
        // Keeps LastAttack_Obj on for 2.5 s after the last hit.
        yield return new WaitForSeconds(2.5f);
        LastAttack_Obj.SetActive(false);
    }

    /// <summary>
    /// Runs only on a mouse-button-0 press, then spawns one screen marker per current touch. With
    /// touchCount 0 the loop body never runs.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                pos = Input.touches[i].position;
                ScreenTapEffectInstantiate(instantiate_tap_effect_count, pos);
            }
        }
    }

    void AttackScreenShake()
    {
    }

    void ScreenTapEffectInstantiate(int tapCount,Vector2 pos)
    {
        // A setting_tapEffect_on_off value of 1 turns screen tap markers off; any other value
        // shows them.
        if (MainStatusMaster.setting_tapEffect_on_off == 1)
        {
            return;
        }

        // The slot comes from the rolling screen_tap_effect_count.
        StartCoroutine(ScreenTapEffect_IE(screen_tap_effect_count,pos));
    }

    /// <summary>
    /// Shows one pooled marker at the touch point for 1 s. The screen position is converted to
    /// world space with Camera.main, the rolling index advances (39 wraps to 0), and the slot is
    /// hidden after the wait.
    /// </summary>
    IEnumerator ScreenTapEffect_IE(int tapCount, Vector2 pos)
    {
        ScreenTapEffect[tapCount].SetActive(true);
 
        // ScreenToWorldPoint receives z = 0 from the Vector2, and the result is narrowed back to a
        // Vector2 before positioning.
        pos = Camera.main.ScreenToWorldPoint(pos);
        ScreenTapEffect[tapCount].transform.position = pos;
         
        if (screen_tap_effect_count == ScreenTapEffect.Length - 1)
        {
            screen_tap_effect_count = 0;
        }
        else
        {
            screen_tap_effect_count++;
        }

        yield return new WaitForSeconds(1.0f);
        ScreenTapEffect[tapCount].SetActive(false);
    }

    /// <summary>
    /// Throttle: holds tap_effect_simultaneous false for 0.01 s. Since a coroutine resumes no
    /// earlier than a later frame, two presses in the same frame produce only one tap attack.
    /// </summary>
    IEnumerator TapEffectSimultaneous()
    {
        tap_effect_simultaneous = false;

        yield return new WaitForSeconds(0.01f);
        tap_effect_simultaneous = true;

    }

    /// <summary>
    /// Tap entry point. It is refused during skill 0 or inside the throttle window; otherwise it
    /// plays sound 0, fires one hit, counts a combo, bumps the date_value_1 tap counter under the
    /// same cap as date_value_7, and starts the throttle.
    /// </summary>
    public void TapAttack_Button()
    {
        if (SkillAttackTapStop)
        {
            return;
        }

        if (!tap_effect_simultaneous)
        {
            return;
        }

        MasterAudioSet.AudioSelectGet(0);


        // Passes the current shared index; TapEffect_Active advances it.
        TapEffect_Active(tap_attack_effect_count);            
        _FullAttackModeSystem.ComboAttackSet();

        if (MainStatusMaster.date_value_1 < 69999999999999999999999999999M)
        {
            MainStatusMaster.date_value_1++;
        }

        // Started last, so only presses that got this far start the throttle.
        StartCoroutine(TapEffectSimultaneous());
    }

    /// <summary>
    /// One tap hit: it positions the next pooled effect, computes damage with item, privilege,
    /// skill 4 and critical multipliers, and reports it to each collaborator. It then animates
    /// MaouMusume through a per-slot Timer that hides the effect when done.
    /// </summary>
    void TapEffect_Active(int tapCount)
    {
        // Same random area as skill hits, x in [-2.5, -0.7] and y in [-0.8, 1.0]; x and y also
        // place the coin.
        float x = UnityEngine.Random.Range(-2.5f, -0.7f);
        float y = UnityEngine.Random.Range(-0.8f, 1.0f);
        Vector2 pos = new Vector2(x, y);

        TapEffect[tapCount].SetActive(true);
        TapEffect[tapCount].transform.position = pos;

        if (tap_attack_effect_count == TapEffect.Length - 1)
        {
            tap_attack_effect_count = 0;
        }
        else
        {
            tap_attack_effect_count++;
        }

        // Called on each tap before the damage product reads ItemSetStatus(0).
        MainStatusMaster.FullAttackItemSet();
        // Damage is floored to a whole number. For example, attack 100 × item 1.5 × privilege 1 ×
        // skill 4 at 1.1 gives 165.
        decimal power_up = Math.Floor(MainStatusMaster.MaouMusume_Attack * MainStatusMaster.ItemSetStatus(0) * MainStatusMaster.Privilege_5_Set()*SkillAttack_4_PowerUp());

        bool critical_flag = false;
        // The critical is found by comparing the two floored results, not by reading the roll. 165
        // × 1.8 floors to 297, which differs, so the hit counts as critical. A floored damage of 0
        // stays 0 and never shows as critical.
        decimal critical_secondary = Math.Floor(power_up * SkillAttack_2_Critical());
        if (critical_secondary != power_up)
        {
            critical_flag = true;
            power_up = critical_secondary;
        }

        _AttackDamagePreview.DamageTextSetView(power_up, critical_flag);   //ダメージテキスト表示
        // Coins use the final damage times skill 6 and skill 5, unrounded; e.g. 297 × 1.0 × 1.2 =
        // 356.4.
        _CoinGetMaster.CoinGetSetView(power_up * SkillAttack_6()* SkillAttack_5_CoinFever(),x,y, true, true);  //コイン獲得
        _EnemySettingMaster.AttackDamage(power_up); //ダメージ処理
        _AttackDamagePreview.LimitTimeAttackDamage(power_up);

        // A fresh Timer replaces this slot's entry. The lambdas capture tapCount and sp_count, so
        // each tap animates and hides its own slot.
        timer[tapCount] = new Timer();
        float time = 0.6f, span = 0.1f;
        int sp_count = 1;

        timer[tapCount].Start(time, span, null);
        // With a 0.1 s span over 0.6 s, the first Elapsed call shows sprite 1, then 2, then 3.
        // sp_count stops at 3, so later calls hold frame 3.
        timer[tapCount].Elapsed += (float timeLeft) => {
            MaouMusume_sp.sprite = MaouMusume_sprite[sp_count];
            if(sp_count<3)
            {
                sp_count++;
            }
        };
        // Restores idle sprite 0 and returns the slot to the pool; a newer tap may meanwhile be
        // showing its own frames on the same shared renderer.
        timer[tapCount].Finished += () => {
            MaouMusume_sp.sprite = MaouMusume_sprite[0];
            TapEffect[tapCount].SetActive(false);
        };
        
    }


    /// <summary>
    /// Endless helper loop, repeated in shape by all seventeen helper coroutines. It waits a random
    /// time from CharMoveTimeSet, winds up, dashes to a random point, swings with the weapon shown,
    /// reports one hit, then arcs back home. Between copies, only the helper number, sound index
    /// and sprite frames differ.
    /// </summary>
    public IEnumerator OnnaKisi_Action_IE()
    {
        // Home position, captured once when the coroutine starts; every return path ends here.
        Vector3 pos_end = OnnaKisi_Obj.transform.position;   
        while (true)
        {
            // Helper number 1 selects this helper's attack speed here and indexes ItemSetStatus
            // below.
            float time_rand = CharMoveTimeSet(1);
            yield return new WaitForSeconds(time_rand);

            // Random dash target drawn from the given x and y bounds, fresh on each loop.
            Vector3 pos_start = new Vector3 (UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            OnnaKisi_sp.sprite = OnnaKisi_sprite[1];
            yield return new WaitForSeconds(0.2f);
            // The 0.3 s tween and the 0.3 s wait after it match, so the swing frames start as the
            // helper arrives.
            OnnaKisi_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            OnnaKisi_sp.sprite = OnnaKisi_sprite[2];
            yield return new WaitForSeconds(0.1f);
            OnnaKisi_sp.sprite = OnnaKisi_sprite[3];
            OnnaKisi_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(1);
            _FullAttackModeSystem.ComboAttackSet();
            // Damage is OnnaKisi_Attack × ItemSetStatus(1), with no critical, skill or privilege
            // multiplier; the product is recomputed for each of the four calls.
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.OnnaKisi_Attack* MainStatusMaster.ItemSetStatus(1), false);   //ダメージテキスト表示
            // The coin appears 0.8 left of the weapon's current position.
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.OnnaKisi_Attack * MainStatusMaster.ItemSetStatus(1), OnnaKisi_Weapon.transform.position.x-0.8f, OnnaKisi_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.OnnaKisi_Attack * MainStatusMaster.ItemSetStatus(1)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.OnnaKisi_Attack * MainStatusMaster.ItemSetStatus(1));
            
            yield return new WaitForSeconds(1.0f);

            OnnaKisi_sp.sprite = OnnaKisi_sprite[0];
            OnnaKisi_Weapon.SetActive(false);

            // Two-point Catmull-Rom path: first to a point 0.5 right and 1.0 above the attack
            // point, then home, giving a 0.5 s arc.
            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            // The tween is not awaited; the next loop's random wait runs while the helper travels
            // home.
            OnnaKisi_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 2: same loop as OnnaKisi_Action_IE, with helper number 2 and sound 2.
    /// </summary>
    public IEnumerator Boukensya_Action_IE()
    {
        Vector3 pos_end = Boukensya_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(2);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Boukensya_sp.sprite = Boukensya_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Boukensya_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Boukensya_sp.sprite = Boukensya_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Boukensya_sp.sprite = Boukensya_sprite[3];
            Boukensya_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(2);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Boukensya_Attack * MainStatusMaster.ItemSetStatus(2), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Boukensya_Attack * MainStatusMaster.ItemSetStatus(2), Boukensya_Weapon.transform.position.x - 0.8f, Boukensya_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Boukensya_Attack * MainStatusMaster.ItemSetStatus(2)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Boukensya_Attack * MainStatusMaster.ItemSetStatus(2));
            
            yield return new WaitForSeconds(1.0f);

            Boukensya_sp.sprite = Boukensya_sprite[0];
            Boukensya_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Boukensya_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 3: same loop, with helper number 3 and sound 3.
    /// </summary>
    public IEnumerator Senshi_Action_IE()
    {
        Vector3 pos_end = Senshi_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(3);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Senshi_sp.sprite = Senshi_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Senshi_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Senshi_sp.sprite = Senshi_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Senshi_sp.sprite = Senshi_sprite[3];
            Senshi_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(3);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Senshi_Attack * MainStatusMaster.ItemSetStatus(3), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Senshi_Attack * MainStatusMaster.ItemSetStatus(3), Senshi_Weapon.transform.position.x - 0.8f, Senshi_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Senshi_Attack * MainStatusMaster.ItemSetStatus(3)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Senshi_Attack * MainStatusMaster.ItemSetStatus(3));

            yield return new WaitForSeconds(1.0f);

            Senshi_sp.sprite = Senshi_sprite[0];
            Senshi_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Senshi_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 4: same loop, with helper number 4 and sound 4.
    /// </summary>
    public IEnumerator Kakutouka_Action_IE()
    {
        Vector3 pos_end = Kakutouka_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(4);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Kakutouka_sp.sprite = Kakutouka_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Kakutouka_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Kakutouka_sp.sprite = Kakutouka_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Kakutouka_sp.sprite = Kakutouka_sprite[3];
            Kakutouka_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(4);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Kakutouka_Attack * MainStatusMaster.ItemSetStatus(4), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Kakutouka_Attack * MainStatusMaster.ItemSetStatus(4), Kakutouka_Weapon.transform.position.x - 0.8f, Kakutouka_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Kakutouka_Attack * MainStatusMaster.ItemSetStatus(4)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Kakutouka_Attack * MainStatusMaster.ItemSetStatus(4));

            yield return new WaitForSeconds(1.0f);

            Kakutouka_sp.sprite = Kakutouka_sprite[0];
            Kakutouka_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Kakutouka_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 5: same loop, with helper number 5 and sound 5.
    /// </summary>
    public IEnumerator Juujinzoku_Action_IE()
    {
        Vector3 pos_end = Juujinzoku_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(5);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Juujinzoku_sp.sprite = Juujinzoku_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Juujinzoku_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Juujinzoku_sp.sprite = Juujinzoku_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Juujinzoku_sp.sprite = Juujinzoku_sprite[3];
            Juujinzoku_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(5);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Juujinzoku_Attack * MainStatusMaster.ItemSetStatus(5), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Juujinzoku_Attack * MainStatusMaster.ItemSetStatus(5), Juujinzoku_Weapon.transform.position.x - 0.8f, Juujinzoku_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Juujinzoku_Attack * MainStatusMaster.ItemSetStatus(5)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Juujinzoku_Attack * MainStatusMaster.ItemSetStatus(5));

            yield return new WaitForSeconds(1.0f);

            Juujinzoku_sp.sprite = Juujinzoku_sprite[0];
            Juujinzoku_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Juujinzoku_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 6: a caster version of the loop, with helper number 6 and sound 6.
    /// </summary>
    public IEnumerator Majutushi_Action_IE()
    {
        Vector3 pos_end = Majutushi_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(6);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Majutushi_sp.sprite = Majutushi_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Majutushi_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            // Casters alternate frames 4 and 5 twice, then run 1 and 2 before frame 3, taking six
            // 0.1 s steps before the swing instead of the melee helpers' one.
            Majutushi_sp.sprite = Majutushi_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Majutushi_sp.sprite = Majutushi_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Majutushi_sp.sprite = Majutushi_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Majutushi_sp.sprite = Majutushi_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Majutushi_sp.sprite = Majutushi_sprite[1];
            yield return new WaitForSeconds(0.1f);
            Majutushi_sp.sprite = Majutushi_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Majutushi_sp.sprite = Majutushi_sprite[3];
            Majutushi_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(6);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Majutushi_Attack * MainStatusMaster.ItemSetStatus(6), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Majutushi_Attack * MainStatusMaster.ItemSetStatus(6), Majutushi_Weapon.transform.position.x - 0.8f, Majutushi_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Majutushi_Attack * MainStatusMaster.ItemSetStatus(6)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Majutushi_Attack * MainStatusMaster.ItemSetStatus(6));

            yield return new WaitForSeconds(1.0f);

            Majutushi_sp.sprite = Majutushi_sprite[0];
            Majutushi_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Majutushi_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 7: same melee loop, with helper number 7; it reuses sound 1, the same sound as helper
    /// 1.
    /// </summary>
    public IEnumerator Kenshi_Action_IE()
    {
        Vector3 pos_end = Kenshi_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(7);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Kenshi_sp.sprite = Kenshi_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Kenshi_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Kenshi_sp.sprite = Kenshi_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Kenshi_sp.sprite = Kenshi_sprite[3];
            Kenshi_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(1);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Kenshi_Attack * MainStatusMaster.ItemSetStatus(7), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Kenshi_Attack * MainStatusMaster.ItemSetStatus(7), Kenshi_Weapon.transform.position.x - 0.8f, Kenshi_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Kenshi_Attack * MainStatusMaster.ItemSetStatus(7)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Kenshi_Attack * MainStatusMaster.ItemSetStatus(7));

            yield return new WaitForSeconds(1.0f);

            Kenshi_sp.sprite = Kenshi_sprite[0];
            Kenshi_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Kenshi_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 8: same melee loop, with helper number 8 and sound 7.
    /// </summary>
    public IEnumerator Ganman_Action_IE()
    {
        Vector3 pos_end = Ganman_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(8);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Ganman_sp.sprite = Ganman_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Ganman_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Ganman_sp.sprite = Ganman_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Ganman_sp.sprite = Ganman_sprite[3];
            Ganman_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(7);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Ganman_Attack * MainStatusMaster.ItemSetStatus(8), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Ganman_Attack * MainStatusMaster.ItemSetStatus(8), Ganman_Weapon.transform.position.x - 0.8f, Ganman_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Ganman_Attack * MainStatusMaster.ItemSetStatus(8)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Ganman_Attack * MainStatusMaster.ItemSetStatus(8));

            yield return new WaitForSeconds(1.0f);

            Ganman_sp.sprite = Ganman_sprite[0];
            Ganman_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Ganman_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 9: same melee loop, with helper number 9; it reuses sound 2, the same sound as helper
    /// 2.
    /// </summary>
    public IEnumerator Samurai_Action_IE()
    {
        Vector3 pos_end = Samurai_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(9);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Samurai_sp.sprite = Samurai_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Samurai_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Samurai_sp.sprite = Samurai_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Samurai_sp.sprite = Samurai_sprite[3];
            Samurai_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(2);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Samurai_Attack * MainStatusMaster.ItemSetStatus(9), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Samurai_Attack * MainStatusMaster.ItemSetStatus(9), Samurai_Weapon.transform.position.x - 0.8f, Samurai_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Samurai_Attack * MainStatusMaster.ItemSetStatus(9)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Samurai_Attack * MainStatusMaster.ItemSetStatus(9));

            yield return new WaitForSeconds(1.0f);

            Samurai_sp.sprite = Samurai_sprite[0];
            Samurai_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Samurai_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 10: same melee loop, with helper number 10 and sound 8.
    /// </summary>
    public IEnumerator Asashin_Action_IE()
    {
        Vector3 pos_end = Asashin_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(10);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Asashin_sp.sprite = Asashin_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Asashin_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Asashin_sp.sprite = Asashin_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Asashin_sp.sprite = Asashin_sprite[3];
            Asashin_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(8);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Asashin_Attack * MainStatusMaster.ItemSetStatus(10), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Asashin_Attack * MainStatusMaster.ItemSetStatus(10), Asashin_Weapon.transform.position.x - 0.8f, Asashin_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Asashin_Attack * MainStatusMaster.ItemSetStatus(10)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Asashin_Attack * MainStatusMaster.ItemSetStatus(10));

            yield return new WaitForSeconds(1.0f);

            Asashin_sp.sprite = Asashin_sprite[0];
            Asashin_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Asashin_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 11: caster loop, with helper number 11 and sound 9.
    /// </summary>
    public IEnumerator Renkinjutushi_Action_IE()
    {
        Vector3 pos_end = Renkinjutushi_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(11);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Renkinjutushi_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            // Same six-step caster wind-up as Majutushi before frame 3 and the weapon.
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[1];
            yield return new WaitForSeconds(0.1f);
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[3];
            Renkinjutushi_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(9);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Renkinjutushi_Attack * MainStatusMaster.ItemSetStatus(11), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Renkinjutushi_Attack * MainStatusMaster.ItemSetStatus(11), Renkinjutushi_Weapon.transform.position.x - 0.8f, Renkinjutushi_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Renkinjutushi_Attack * MainStatusMaster.ItemSetStatus(11)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Renkinjutushi_Attack * MainStatusMaster.ItemSetStatus(11));

            yield return new WaitForSeconds(1.0f);

            Renkinjutushi_sp.sprite = Renkinjutushi_sprite[0];
            Renkinjutushi_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Renkinjutushi_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 12: caster loop, with helper number 12 and sound 10.
    /// </summary>
    public IEnumerator Megami_Action_IE()
    {
        Vector3 pos_end = Megami_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(12);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Megami_sp.sprite = Megami_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Megami_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Megami_sp.sprite = Megami_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Megami_sp.sprite = Megami_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Megami_sp.sprite = Megami_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Megami_sp.sprite = Megami_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Megami_sp.sprite = Megami_sprite[1];
            yield return new WaitForSeconds(0.1f);
            Megami_sp.sprite = Megami_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Megami_sp.sprite = Megami_sprite[3];
            Megami_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(10);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Megami_Attack * MainStatusMaster.ItemSetStatus(12), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Megami_Attack * MainStatusMaster.ItemSetStatus(12), Megami_Weapon.transform.position.x - 0.8f, Megami_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Megami_Attack * MainStatusMaster.ItemSetStatus(12)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Megami_Attack * MainStatusMaster.ItemSetStatus(12));

            yield return new WaitForSeconds(1.0f);

            Megami_sp.sprite = Megami_sprite[0];
            Megami_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Megami_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 13: caster loop, with helper number 13 and sound 11.
    /// </summary>
    public IEnumerator Bisutoteima_Action_IE()
    {
        Vector3 pos_end = Bisutoteima_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(13);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Bisutoteima_sp.sprite = Bisutoteima_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Bisutoteima_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[1];
            yield return new WaitForSeconds(0.1f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Bisutoteima_sp.sprite = Bisutoteima_sprite[3];
            Bisutoteima_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(11);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Bisutoteima_Attack * MainStatusMaster.ItemSetStatus(13), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Bisutoteima_Attack * MainStatusMaster.ItemSetStatus(13), Bisutoteima_Weapon.transform.position.x - 0.8f, Bisutoteima_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Bisutoteima_Attack * MainStatusMaster.ItemSetStatus(13)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Bisutoteima_Attack * MainStatusMaster.ItemSetStatus(13));

            yield return new WaitForSeconds(1.0f);

            Bisutoteima_sp.sprite = Bisutoteima_sprite[0];
            Bisutoteima_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Bisutoteima_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 14: same melee loop, with helper number 14 and sound 12.
    /// </summary>
    public IEnumerator Kaizoku_Action_IE()
    {
        Vector3 pos_end = Kaizoku_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(14);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Kaizoku_sp.sprite = Kaizoku_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Kaizoku_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Kaizoku_sp.sprite = Kaizoku_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Kaizoku_sp.sprite = Kaizoku_sprite[3];
            Kaizoku_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(12);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Kaizoku_Attack * MainStatusMaster.ItemSetStatus(14), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Kaizoku_Attack * MainStatusMaster.ItemSetStatus(14), Kaizoku_Weapon.transform.position.x - 0.8f, Kaizoku_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Kaizoku_Attack * MainStatusMaster.ItemSetStatus(14)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Kaizoku_Attack * MainStatusMaster.ItemSetStatus(14));

            yield return new WaitForSeconds(1.0f);

            Kaizoku_sp.sprite = Kaizoku_sprite[0];
            Kaizoku_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Kaizoku_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 15: caster loop, with helper number 15 and sound 13.
    /// </summary>
    public IEnumerator Nekuromansa_Action_IE()
    {
        Vector3 pos_end = Nekuromansa_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(15);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Nekuromansa_sp.sprite = Nekuromansa_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Nekuromansa_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[1];
            yield return new WaitForSeconds(0.1f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Nekuromansa_sp.sprite = Nekuromansa_sprite[3];
            Nekuromansa_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(13);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Nekuromansa_Attack * MainStatusMaster.ItemSetStatus(15), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Nekuromansa_Attack * MainStatusMaster.ItemSetStatus(15), Nekuromansa_Weapon.transform.position.x - 0.8f, Nekuromansa_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Nekuromansa_Attack * MainStatusMaster.ItemSetStatus(15)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Nekuromansa_Attack * MainStatusMaster.ItemSetStatus(15));

            yield return new WaitForSeconds(1.0f);

            Nekuromansa_sp.sprite = Nekuromansa_sprite[0];
            Nekuromansa_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Nekuromansa_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 16: caster loop, with helper number 16 and sound 14.
    /// </summary>
    public IEnumerator Purisuto_Action_IE()
    {
        Vector3 pos_end = Purisuto_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(16);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Purisuto_sp.sprite = Purisuto_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Purisuto_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Purisuto_sp.sprite = Purisuto_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Purisuto_sp.sprite = Purisuto_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Purisuto_sp.sprite = Purisuto_sprite[4];
            yield return new WaitForSeconds(0.1f);
            Purisuto_sp.sprite = Purisuto_sprite[5];
            yield return new WaitForSeconds(0.1f);
            Purisuto_sp.sprite = Purisuto_sprite[1];
            yield return new WaitForSeconds(0.1f);
            Purisuto_sp.sprite = Purisuto_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Purisuto_sp.sprite = Purisuto_sprite[3];
            Purisuto_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(14);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Purisuto_Attack * MainStatusMaster.ItemSetStatus(16), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Purisuto_Attack * MainStatusMaster.ItemSetStatus(16), Purisuto_Weapon.transform.position.x - 0.8f, Purisuto_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Purisuto_Attack * MainStatusMaster.ItemSetStatus(16)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Purisuto_Attack * MainStatusMaster.ItemSetStatus(16));

            yield return new WaitForSeconds(1.0f);

            Purisuto_sp.sprite = Purisuto_sprite[0];
            Purisuto_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Purisuto_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
    /// <summary>
    /// Helper 17: same melee loop, with helper number 17 and sound 15; 17 is the top of
    /// CharMoveTimeSet's helper range.
    /// </summary>
    public IEnumerator Guradelieta_Action_IE()
    {
        Vector3 pos_end = Guradelieta_Obj.transform.position;
        while (true)
        {
            float time_rand = CharMoveTimeSet(17);
            yield return new WaitForSeconds(time_rand);

            Vector3 pos_start = new Vector3(UnityEngine.Random.Range(-0.1f, -0.8f), UnityEngine.Random.Range(1.0f, -1.0f), 0.0f);

            Guradelieta_sp.sprite = Guradelieta_sprite[1];
            yield return new WaitForSeconds(0.2f);
            Guradelieta_Obj.transform.DOMove(new Vector3(pos_start.x, pos_start.y, 0.0f), 0.3f);

            yield return new WaitForSeconds(0.3f);
            Guradelieta_sp.sprite = Guradelieta_sprite[2];
            yield return new WaitForSeconds(0.1f);
            Guradelieta_sp.sprite = Guradelieta_sprite[3];
            Guradelieta_Weapon.SetActive(true);

            MasterAudioSet.AudioSelectGet(15);
            _FullAttackModeSystem.ComboAttackSet();
            _AttackDamagePreview.DamageTextSetView(MainStatusMaster.Guradelieta_Attack * MainStatusMaster.ItemSetStatus(17), false);   //ダメージテキスト表示
            _CoinGetMaster.CoinGetSetView(MainStatusMaster.Guradelieta_Attack * MainStatusMaster.ItemSetStatus(17), Guradelieta_Weapon.transform.position.x - 0.8f, Guradelieta_Weapon.transform.position.y, true, true);  //コイン獲得
            _EnemySettingMaster.AttackDamage(MainStatusMaster.Guradelieta_Attack * MainStatusMaster.ItemSetStatus(17)); //ダメージ処理
            _AttackDamagePreview.LimitTimeAttackDamage(MainStatusMaster.Guradelieta_Attack * MainStatusMaster.ItemSetStatus(17));

            yield return new WaitForSeconds(1.0f);

            Guradelieta_sp.sprite = Guradelieta_sprite[0];
            Guradelieta_Weapon.SetActive(false);

            Vector3[] _paths = new Vector3[2];
            _paths[0] = new Vector3(pos_start.x + 0.5f, pos_start.y + 1.0f, 0.0f);
            _paths[1] = pos_end;

            Guradelieta_Obj.transform.DOPath(_paths, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10);
        }
    }
}

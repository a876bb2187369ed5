/*
 * Computes and applies battle damage and hit values in both directions. The methods without a
 * suffix use the player's MyMonster stats against the EnemyMonster, and the "2" variants mirror
 * them with attacker and defender swapped. Start pulls the four sibling components from this
 * GameObject and fills the tier tables, so the other members expect Start to have run first.
 * PowerAttack and WisdomAttack, and their "2" forms, call the matching calculation, subtract the
 * result from the defender's life and floor that life at zero. AttackDamageForAI runs the same
 * calculations for each equipped skill slot without applying them, and stores per-slot damage and
 * accuracy that the Max/Min and per-slot accessors expose.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleDamage : MonoBehaviour
{
    public enum BitcoinSkill
    {
        NONE,
        GLAD,
        SORROW,
        TACKLE,
        COLLAPSE,
        AVOIDLEFT,
        HIT,
        PRESS,
        KO
    }

    //モンスターの名前を定義用
    public enum MonsterName
    {
        NONE,
        BITCOIN,
        BITCOIN1,
    }

    //モンスターのパラメータを持ってくる用
    [SerializeField]
    MyMonster MM;

    /// <summary>
    /// Start overwrites these references, including MM above, with GetComponent results from this
    /// same GameObject. A component missing from it leaves the reference null even if one was
    /// assigned in the Inspector.
    /// </summary>
    [SerializeField]
    EnemyMonster EM;

    [SerializeField]
    BattleAP BAP;

    [SerializeField]
    BattleSkill BS;

    //実際のダメージと命中力
    [SerializeField]
    private int damage;
    /// <summary>
    /// damage holds the player-to-enemy amount last applied by PowerAttack or WisdomAttack, and
    /// damage2 holds the enemy-to-player amount from the "2" methods. Both are readable through
    /// Damage and Damage2.
    /// </summary>
    [SerializeField]
    private int damage2;
    //damageはBattleEventで欲しい。

    [SerializeField]
    private int accuracy;

    /// <summary>
    /// accuracy and accuracy2 keep the value last returned by HitAccuracy and HitAccuracy2,
    /// including the calls made from AttackDamageForAI.
    /// </summary>
    [SerializeField]
    private int accuracy2;

    [SerializeField]
    private int random;

    /// <summary>
    /// Rerolled in the range 1.0 to 1.5 at the start of each of the four damage calculations and
    /// shared by all of them, so its value after a call reflects only the latest calculation.
    /// </summary>
    [SerializeField]
    private float randomCritical;

    /// <summary>
    /// Tier table for the skill power argument. Start sets S through E to 50, 45, 40, 30, 20 and
    /// 10, and AttackDamageForAI passes one of these as pow or wis depending on the skill.
    /// </summary>
    [SerializeField]
    private int aptitudeS;

    [SerializeField]
    private int aptitudeA;

    [SerializeField]
    private int aptitudeB;

    [SerializeField]
    private int aptitudeC;

    [SerializeField]
    private int aptitudeD;

    [SerializeField]
    private int aptitudeE;

    //------------------------------------------------
    // ここから下は命中用のやつ
    //------------------------------------------------

    [SerializeField]
    private int hitAptitudeS;

    /// <summary>
    /// Hit tiers added on top of the base 30 in HitAccuracy. Start sets S through E to 15, 10, 5,
    /// -5, -10 and -15, so a skill ranked C or lower starts below 30.
    /// </summary>
    [SerializeField]
    private int hitAptitudeA;

    [SerializeField]
    private int hitAptitudeB;

    [SerializeField]
    private int hitAptitudeC;

    [SerializeField]
    private int hitAptitudeD;

    [SerializeField]
    private int hitAptitudeE;

    //---------------------------------------------
    //ここからはAIのダメージを格納する変数
    //---------------------------------------------
    [SerializeField]
    private string shortSkill;

    [SerializeField]
    private string middleSkill;

    [SerializeField]
    private string longSkill;

    [SerializeField]
    private string outSkill;

    /// <summary>
    /// Per-slot damage estimates written by AttackDamageForAI. A slot holding "NONE" gets 0, a
    /// recognised skill gets its calculated damage, and any other name leaves the previous value in
    /// place.
    /// </summary>
    [SerializeField]
    private int shortSkillDamage;

    [SerializeField]
    private int middleSkillDamage;

    [SerializeField]
    private int longSkillDamage;

    [SerializeField]
    private int outSkillDamage;

    /// <summary>
    /// maxSkillDamage and minSkillDamage are caches refreshed on every read of MaxSkillDamage and
    /// MinSkillDamage.
    /// </summary>
    [SerializeField]
    private int maxSkillDamage;

    [SerializeField]
    private int minSkillDamage;

    //---------------------------------------------
    //ここからはAIの命中率を格納する変数
    //---------------------------------------------
    [SerializeField]
    private int shortSkillAccuracy;

    /// <summary>
    /// Per-slot hit values filled by AttackDamageForAI alongside the damage slots, following the
    /// same rules for NONE and for unmatched names.
    /// </summary>
    [SerializeField]
    private int middleSkillAccuracy;

    [SerializeField]
    private int longSkillAccuracy;

    [SerializeField]
    private int outSkillAccuracy;

    [SerializeField]
    private int maxSkillAccuracy;

    [SerializeField]
    private int minSkillAccuracy;

    /// <summary>
    /// Overwritten by both PowerAttackCulculation and WisdomAttackCulculation, so after
    /// AttackDamageForAI it holds the estimate of whichever slot was calculated last.
    /// </summary>
    [SerializeField]
    private int damageCul;

    [SerializeField]
    private int accuracyCul;

    //AI用を敵の情報まで拡張する

    [SerializeField]
    private string shortSkill2;

    /// <summary>
    /// The fields ending in 2 mirror the ones above for the enemy's own skills, filled from BS's
    /// "2" slots by the EM.MonsterName2 switch.
    /// </summary>
    [SerializeField]
    private string middleSkill2;

    [SerializeField]
    private string longSkill2;

    [SerializeField]
    private string outSkill2;

    [SerializeField]
    private int shortSkillDamage2;

    [SerializeField]
    private int middleSkillDamage2;

    [SerializeField]
    private int longSkillDamage2;

    [SerializeField]
    private int outSkillDamage2;

    [SerializeField]
    private int maxSkillDamage2;

    [SerializeField]
    private int minSkillDamage2;

    //AI用変数　命中判定用
    [SerializeField]
    private int shortSkillAccuracy2;

    [SerializeField]
    private int middleSkillAccuracy2;

    [SerializeField]
    private int longSkillAccuracy2;

    [SerializeField]
    private int outSkillAccuracy2;

    [SerializeField]
    private int maxSkillAccuracy2;

    [SerializeField]
    private int minSkillAccuracy2;

    [SerializeField]
    private int damageCul2;

    [SerializeField]
    private int accuracyCul2;

    void Awake()
    {

    }

    /// <summary>
    /// Must run before any damage or AI call. It wires the components, sets the tier values over
    /// any Inspector values, and rolls an initial randomCritical that every calculation rerolls
    /// anyway.
    /// </summary>
    void Start()
    {
        MM = gameObject.GetComponent<MyMonster>();
        EM = gameObject.GetComponent<EnemyMonster>();
        BAP = gameObject.GetComponent<BattleAP>();
        BS = gameObject.GetComponent<BattleSkill>();
        aptitudeS = 50;
        aptitudeA = 45;
        aptitudeB = 40;
        aptitudeC = 30;
        aptitudeD = 20;
        aptitudeE = 10;
        hitAptitudeS = 15;
        hitAptitudeA = 10;
        hitAptitudeB = 5;
        hitAptitudeC = -5;
        hitAptitudeD = -10;
        hitAptitudeE = -15;
        randomCritical = Random.Range(1.0f, 1.5f);

    }

    // Update is called once per frame
    void Update()
    {
    }


    //ここからはスキルの処理を書いていく------------------
    //----------------------------------------------------
    //スキルにより使用する計算が変わるため一応。HitAccqracyとPowerAttackCulculationは別メソッドにし共通化する。
    //パワーはかわるためここを指定しそれにより変わる値を呼び出させる形にする。
    public void PowerAttack(int pow)
    {
        // Computes first, then applies. The result is stored in damage and subtracted from
        // EM.Life2, which is clamped at 0 so overkill never leaves negative life. Example: Life2
        // 30 and damage 45 give -15, which is reset to 0.
        damage = PowerAttackCulculation(pow);
        //ダメージの暫定計算をより具体的に身を削ってするあそこにいく。ほかのやつも同様に
        EM.Life2 -= damage;
        if (EM.Life2 <= 0)
        {
            EM.Life2 = 0;
        }
    }

    public void WisdomAttack(int wis)
    {
        // Same flow as PowerAttack, but the damage is scaled by the Wisdom stat through
        // WisdomAttackCulculation.
        damage = WisdomAttackCulculation(wis);
        //ダメージの暫定計算をより具体的に身を削ってするあそこにいく。ほかのやつも同様に
        EM.Life2 -= damage;
        if (EM.Life2 <= 0)
        {
            EM.Life2 = 0;
        }
    }

    /// <summary>
    /// Returns a value, not a hit-or-miss result, and also stores it in accuracy. The whole
    /// expression is truncated to int. Example: hit 5, MM.Hit 40, AP 20 and Avoidance2 80 give 30 +
    /// 5 + (40 + 40) / 8 - 80 / 8 = 30 + 5 + 10 - 10 = 35. AP is doubled before the division by 8.
    /// </summary>
    public int HitAccuracy(int hit)
    {
        //回避は先に回避してからの場合ターン継続ならダメージが入るようにするので命中の数値を入れられるようにそのままの形で数値を返す形にする
        //hit(命中)にはそれぞれの命中の数値が入ってくる
        //（30％ポイント）（命中値(int）＋（モンスターの器用さ＋モンスターのAP×2）／8－敵の回避（素早さ＋幸運））
        accuracy = (int)(30 + hit + (MM.Hit + BAP.GetAP * 2.0f) / 8.0f - EM.Avoidance2 / 8);
        if (accuracy <= 0)
        {
            // Any non-positive result becomes 1, so even a lopsided matchup keeps a nonzero value;
            // nothing here caps the upper end.
            accuracy = 1;
        }
        return accuracy;
    }

    //------------------------------------------------------------
    //ここから敵の情報のダメージあたえにいくメソッド
    //------------------------------------------------------------

    public void PowerAttack2(int pow2)
    {
        // Mirror of PowerAttack for the enemy's attack. The damage from PowerAttackCulculation2 is
        // kept in damage2 and taken off MM.Life, which is floored at 0.
        damage2 = PowerAttackCulculation2(pow2);
        //ダメージの暫定計算をより具体的に身を削ってするあそこにいく。ほかのやつも同様に
        MM.Life -= damage2;
        if (MM.Life <= 0)
        {
            MM.Life = 0;
        }
    }

    public void WisdomAttack2(int wis2)
    {
        // Enemy-side Wisdom attack, with the same flow as PowerAttack2 and the same floor on
        // MM.Life.
        damage2 = WisdomAttackCulculation2(wis2);
        //ダメージの暫定計算をより具体的に身を削ってするあそこにいく。ほかのやつも同様に
        MM.Life -= damage2;
        if (MM.Life <= 0)
        {
            MM.Life = 0;
        }
    }

    /// <summary>
    /// Same formula as HitAccuracy with the roles swapped: the enemy's Hit2 and GetAP2 against the
    /// player's Avoidance. The result is stored in accuracy2 and floored at 1.
    /// </summary>
    public int HitAccuracy2(int hit2)
    {
        //回避は先に回避してからの場合ターン継続ならダメージが入るようにするので命中の数値を入れられるようにそのままの形で数値を返す形にする
        accuracy2 = (int)(30 + hit2 + (EM.Hit2 + BAP.GetAP2 * 2.0f) / 8.0f - MM.Avoidance / 8);
        if (accuracy2 <= 0)
        {
            accuracy2 = 1;
        }
        return accuracy2;
    }


    //-------------------------------------------------------------
    //僕のスキルの数値を集められる系コードは以下
    //-------------------------------------------------------------


    public int PowerAttackCulculation(int pow)
    {
        // The critical multiplier is rerolled on each call, so two calls with the same inputs can
        // differ by up to 50%.
        randomCritical = Random.Range(1.0f, 1.5f);
        // pow × Power ÷ EM.Robustness2 is scaled by 1.1^(Power/100 − 2), which is exactly 1 at
        // Power 200 and about 0.91 at 100, then by 1 + 0.5 × (AP/100)², which is 1 at AP 0 and 1.5
        // at AP 100, then by the critical roll, and truncated to int. Example: pow 50, Power 200,
        // Robustness2 100, AP 100 and a roll of 1.2 give 100 × 1 × 1.5 × 1.2 = 180.
        damageCul = (int)(pow * MM.Power / EM.Robustness2 * Mathf.Pow(1.1f, (MM.Power / 100.0f - 2.0f)) * (1 + 0.5 * Mathf.Pow((BAP.GetAP / 100.0f), 2)) * randomCritical);
        //殴りましたで出てきた値に剛力ゲージが高くなる毎にダメージを増やしていく。増え率は5%からの２乗で殴りましたがでダメージの倍率が変わる
        if (damageCul <= 1)
        {
            // Floor of 1, so an attack against a very high Robustness2 still deals some damage.
            damageCul = 1;
        }
        return damageCul;
    }

    /// <summary>
    /// Identical to PowerAttackCulculation except that Wisdom replaces Power in both the base
    /// product and the 1.1 exponent. It writes the same damageCul and randomCritical fields.
    /// </summary>
    public int WisdomAttackCulculation(int wis)
    {
        randomCritical = Random.Range(1.0f, 1.5f);
        damageCul = (int)(wis * MM.Wisdom / EM.Robustness2 * Mathf.Pow(1.1f, (MM.Wisdom / 100.0f - 2.0f)) * (1 + 0.5 * Mathf.Pow((BAP.GetAP / 100.0f), 2)) * randomCritical);
        //殴りましたで出てきた値に剛力ゲージが高くなる毎にダメージを増やしていく。増え率は5%からの２乗で殴りましたがでダメージの倍率が変わる
        if (damageCul <= 1)
        {
            damageCul = 1;
        }
        return damageCul;
    }
    //-------------------------------------------------------------
    //ここから下は敵の情報まで引っ張る必要があるコード群
    //-------------------------------------------------------------
    public int PowerAttackCulculation2(int pow2)
    {
        // Enemy-side version: EM.Power2 against MM.Robustness, with BAP.GetAP2. The result goes to
        // damageCul2, while randomCritical is the same field the player-side calculations use.
        randomCritical = Random.Range(1.0f, 1.5f);
        damageCul2 = (int)(pow2 * EM.Power2 / MM.Robustness * Mathf.Pow(1.1f, (EM.Power2 / 100.0f - 2.0f)) * (1 + 0.5 * Mathf.Pow((BAP.GetAP2 / 100.0f), 2)) * randomCritical);
        //殴りましたで出てきた値に剛力ゲージが高くなる毎にダメージを増やしていく。増え率は5%からの２乗で殴りましたがでダメージの倍率が変わる
        if (damageCul2 <= 1)
        {
            damageCul2 = 1;
        }
        return damageCul2;
    }

    public int WisdomAttackCulculation2(int wis2)
    {
        // Enemy-side Wisdom version, with the same reroll and the same floor of 1 as the others.
        randomCritical = Random.Range(1.0f, 1.5f);
        damageCul2 = (int)(wis2 * EM.Wisdom2 / MM.Robustness * Mathf.Pow(1.1f, (EM.Wisdom2 / 100.0f - 2.0f)) * (1 + 0.5 * Mathf.Pow((BAP.GetAP2 / 100.0f), 2)) * randomCritical);
        //殴りましたで出てきた値に剛力ゲージが高くなる毎にダメージを増やしていく。増え率は5%からの２乗で殴りましたがでダメージの倍率が変わる
        if (damageCul2 <= 1)
        {
            damageCul2 = 1;
        }
        return damageCul2;
    }


    //ここから下はAIが技を選択する際に使用するもの----------------------------------------------
    public void AttackDamageForAI()
    {
        //AI用の特別な計算がスキルにはごくわずかにあるがそれはスキル側で独自の計算をできるようにするか共通化したほうがいいと思う。でないとAIの計算を完結できない

        switch (MM.MonsterName)
        {
            // Fills the slot estimates without touching any life value. Each calculation call
            // still rerolls randomCritical and overwrites damageCul and accuracy, so those hold
            // the last slot's numbers afterwards. Skills are matched by string, and the player
            // monster's name picks which table applies.
            case "BITCOIN":

                // Within each monster, the skill name chooses the stat (Power or Wisdom), the
                // power tier and the hit tier. For example, PRESS uses Power with tier C (30) and
                // hit tier D (-10).
                switch (BS.ShortSkill)
                {
                    case "NONE":
                        shortSkillDamage = 0;
                        shortSkillAccuracy = 0;
                        break;

                    case "PRESS":
                        shortSkillDamage = PowerAttackCulculation(aptitudeC);
                        shortSkillAccuracy = HitAccuracy(hitAptitudeD);
                        break;

                    case "PLASMA_TACKLE":
                        shortSkillDamage = WisdomAttackCulculation(aptitudeA);
                        shortSkillAccuracy = HitAccuracy(hitAptitudeB);
                        break;

                    case "METEO_TACKLE":
                        shortSkillDamage = PowerAttackCulculation(aptitudeS);
                        shortSkillAccuracy = HitAccuracy(hitAptitudeS);
                        break;
                }

                switch (BS.MiddleSkill)
                {
                    case "NONE":
                        middleSkillDamage = 0;
                        middleSkillAccuracy = 0;
                        break;

                    case "TACKLE":
                        middleSkillDamage = PowerAttackCulculation(aptitudeD);
                        middleSkillAccuracy = HitAccuracy(hitAptitudeC);
                        break;

                    case "FIRE_TACKLE":
                        middleSkillDamage = PowerAttackCulculation(aptitudeB);
                        middleSkillAccuracy = HitAccuracy(hitAptitudeB);
                        break;

                    case "PLASMA":
                        middleSkillDamage = WisdomAttackCulculation(aptitudeB);
                        middleSkillAccuracy = HitAccuracy(hitAptitudeD);
                        break;

                    case "TERA_PRESS":
                        middleSkillDamage = PowerAttackCulculation(aptitudeS);
                        middleSkillAccuracy = HitAccuracy(hitAptitudeC);
                        break;
                }

                switch (BS.LongSkill)
                {
                    case "NONE":
                        longSkillDamage = 0;
                        longSkillAccuracy = 0;
                        break;

                    case "EXPLOSION":
                        longSkillDamage = WisdomAttackCulculation(aptitudeC);
                        longSkillAccuracy = HitAccuracy(hitAptitudeD);
                        break;

                    case "METEO":
                        longSkillDamage = WisdomAttackCulculation(aptitudeS);
                        longSkillAccuracy = HitAccuracy(hitAptitudeB);
                        break;

                    case "METEO_PRESS":
                        longSkillDamage = WisdomAttackCulculation(aptitudeS);
                        longSkillAccuracy = HitAccuracy(hitAptitudeA);
                        break;

                    case "MEGA_PRESS":
                        longSkillDamage = PowerAttackCulculation(aptitudeA);
                        longSkillAccuracy = HitAccuracy(hitAptitudeC);
                        break;
                }
                break;

            case "RIPPLE":
                switch (BS.ShortSkill)
                {
                    case "NONE":
                        shortSkillDamage = 0;
                        shortSkillAccuracy = 0;
                        break;

                    case "PLASMA_SPINNER":
                        shortSkillDamage = WisdomAttackCulculation(aptitudeA);
                        shortSkillAccuracy = HitAccuracy(hitAptitudeC);
                        break;
                }

                switch (BS.MiddleSkill)
                {
                    case "NONE":
                        middleSkillDamage = 0;
                        middleSkillAccuracy = 0;
                        break;

                    case "SPINNER":
                        middleSkillDamage = PowerAttackCulculation(aptitudeD);
                        middleSkillAccuracy = HitAccuracy(hitAptitudeC);
                        break;
                }

                // Only NONE is handled in this monster's long slot, so another name leaves
                // longSkillDamage and longSkillAccuracy as they were.
                switch (BS.LongSkill)
                {
                    case "NONE":
                        longSkillDamage = 0;
                        longSkillAccuracy = 0;
                        break;
                }
                break;

        }

        //--------------------------------------------
        //ここから下は敵の情報まで引っ張っていく記述----------------
        //--------------------------------------------

        switch (EM.MonsterName2)
        {
            // The enemy side reads EM.MonsterName2 and BS's "2" slots and uses the "2"
            // calculations. Only the BITCOIN name has a table here, so other names leave every "2"
            // slot unchanged.
            case "BITCOIN":

                switch (BS.ShortSkill2)
                {
                    case "NONE":
                        shortSkillDamage2 = 0;
                        shortSkillAccuracy2 = 0;
                        break;

                    case "PRESS":
                        shortSkillDamage2 = PowerAttackCulculation2(aptitudeC);
                        shortSkillAccuracy2 = HitAccuracy2(hitAptitudeD);
                        break;

                    case "PLASMA_TACKLE":
                        shortSkillDamage2 = WisdomAttackCulculation2(aptitudeA);
                        shortSkillAccuracy2 = HitAccuracy2(hitAptitudeB);
                        break;

                    case "METEO_TACKLE":
                        shortSkillDamage2 = PowerAttackCulculation2(aptitudeS);
                        shortSkillAccuracy2 = HitAccuracy2(hitAptitudeS);
                        break;
                }

                switch (BS.MiddleSkill2)
                {
                    case "NONE":
                        middleSkillDamage2 = 0;
                        middleSkillAccuracy2 = 0;
                        break;

                    case "TACKLE":
                        middleSkillDamage2 = PowerAttackCulculation2(aptitudeD);
                        middleSkillAccuracy2 = HitAccuracy2(hitAptitudeC);
                        break;

                    case "FIRE_TACKLE":
                        middleSkillDamage2 = PowerAttackCulculation2(aptitudeB);
                        middleSkillAccuracy2 = HitAccuracy2(hitAptitudeB);
                        break;

                    case "PLASMA":
                        middleSkillDamage2 = WisdomAttackCulculation2(aptitudeB);
                        middleSkillAccuracy2 = HitAccuracy2(hitAptitudeD);
                        break;

                    case "TERA_PRESS":
                        middleSkillDamage2 = PowerAttackCulculation2(aptitudeS);
                        middleSkillAccuracy2 = HitAccuracy2(hitAptitudeC);
                        break;
                }

                switch (BS.LongSkill2)
                {
                    case "NONE":
                        longSkillDamage2 = 0;
                        longSkillAccuracy2 = 0;
                        break;

                    case "EXPLOSION":
                        longSkillDamage2 = WisdomAttackCulculation2(aptitudeC);
                        longSkillAccuracy2 = HitAccuracy2(hitAptitudeD);
                        break;

                    case "METEO":
                        longSkillDamage2 = WisdomAttackCulculation2(aptitudeS);
                        longSkillAccuracy2 = HitAccuracy2(hitAptitudeB);
                        break;

                    case "METEO_PRESS":
                        longSkillDamage2 = WisdomAttackCulculation2(aptitudeS);
                        longSkillAccuracy2 = HitAccuracy2(hitAptitudeA);
                        break;

                    case "MEGA_PRESS":
                        longSkillDamage2 = PowerAttackCulculation2(aptitudeA);
                        longSkillAccuracy2 = HitAccuracy2(hitAptitudeC);
                        break;
                }
                break;
        }
    }



    //AIが技を選択する時使うアクセサたち ---------------------------------
    public int MaxSkillDamage
    {
        // Recomputed on every read from the short, middle and long slots, leaving out the out
        // slot. It reflects whatever AttackDamageForAI last wrote, so call that first.
        get
        {
            maxSkillDamage = Mathf.Max(shortSkillDamage, middleSkillDamage, longSkillDamage);
            return maxSkillDamage;
        }
    }

    public int MinSkillDamage
    {
        // A NONE slot counts as 0, so the minimum is 0 whenever any slot is empty.
        get
        {
            minSkillDamage = Mathf.Min(shortSkillDamage, middleSkillDamage, longSkillDamage);
            return minSkillDamage;
        }
    }
    //ここから下は敵の情報を引っ張ってきたやつ ---

    public int MaxSkillDamage2
    {
        get
        {
            // Enemy-side counterpart over the three "2" damage slots, with the same NONE-as-0 rule
            // as the player side.
            maxSkillDamage2 = Mathf.Max(shortSkillDamage2, middleSkillDamage2, longSkillDamage2);
            return maxSkillDamage2;
        }
    }

    public int MinSkillDamage2
    {
        get
        {
            minSkillDamage2 = Mathf.Min(shortSkillDamage2, middleSkillDamage2, longSkillDamage2);
            return minSkillDamage2;
        }
    }

    public int MaxSkillAccuracy
    {
        get
        {
            // Highest hit value among the three player slots. NONE slots contribute 0, while a
            // recognised skill's value is at least 1 because of the floor in HitAccuracy.
            maxSkillAccuracy = Mathf.Max(shortSkillAccuracy, middleSkillAccuracy, longSkillAccuracy);
            return maxSkillAccuracy;
        }
    }

    public int MinSkillAccuracy
    {
        get
        {
            // Returns 0 whenever any slot is NONE, for the same reason as MinSkillDamage.
            minSkillAccuracy = Mathf.Min(shortSkillAccuracy, middleSkillAccuracy, longSkillAccuracy);
            return minSkillAccuracy;
        }
    }

    public int MaxSkillAccuracy2
    {
        get
        {
            // Enemy-side counterpart over the "2" accuracy slots.
            maxSkillAccuracy2 = Mathf.Max(shortSkillAccuracy2, middleSkillAccuracy2, longSkillAccuracy2);
            return maxSkillAccuracy2;
        }
    }

    public int MinSkillAccuracy2
    {
        get
        {
            minSkillAccuracy2 = Mathf.Min(shortSkillAccuracy2, middleSkillAccuracy2, longSkillAccuracy2);
            return minSkillAccuracy2;
        }
    }


    //AIが技を選択する時使うアクセサたち終わり ---------------------------------

    //AIが使用する変数を呼び出せるようにするアクセサ群 ------------------
    public int ShortSkillDamage
    {
        // The setter ignores zero and negative values, so a slot cannot be cleared through it;
        // only a NONE case in AttackDamageForAI sets it back to 0. The slot, Cul and Damage
        // setters below follow the same positive-only rule.
        get
        {
            return shortSkillDamage;
        }
        set
        {
            if (value > 0)
            {
                shortSkillDamage = value;
            }
        }
    }

    public int ShortSkillDamage2
    {
        get
        {
            return shortSkillDamage2;
        }
        set
        {
            if (value > 0)
            {
                shortSkillDamage2 = value;
            }
        }
    }

    public int MiddleSkillDamage
    {
        get
        {
            return middleSkillDamage;
        }
        set
        {
            if (value > 0)
            {
                middleSkillDamage = value;
            }
        }
    }

    public int MiddleSkillDamage2
    {
        get
        {
            return middleSkillDamage2;
        }
        set
        {
            if (value > 0)
            {
                middleSkillDamage2 = value;
            }
        }
    }

    public int LongSkillDamage
    {
        get
        {
            return longSkillDamage;
        }
        set
        {
            if (value > 0)
            {
                longSkillDamage = value;
            }
        }
    }

    public int LongSkillDamage2
    {
        get
        {
            return longSkillDamage2;
        }
        set
        {
            if (value > 0)
            {
                longSkillDamage2 = value;
            }
        }
    }

    public int OutSkillDamage
    {
        get
        {
            // Resets the backing field to 0 and returns it, so the out slot always reads 0 and is
            // left out of the Max/Min accessors.
            return outSkillDamage = 0;
        }
    }

    public int OutSkillDamage2
    {
        get
        {
            // Like OutSkillDamage, it always resets and returns 0.
            return outSkillDamage2 = 0;
        }
    }

    public int ShortSkillAccuracy
    {
        get
        {
            return shortSkillAccuracy;
        }
        set
        {
            if (value > 0)
            {
                shortSkillAccuracy = value;
            }
        }
    }

    public int ShortSkillAccuracy2
    {
        get
        {
            return shortSkillAccuracy2;
        }
        set
        {
            if (value > 0)
            {
                shortSkillAccuracy2 = value;
            }
        }
    }

    public int MiddleSkillAccuracy
    {
        get
        {
            return middleSkillAccuracy;
        }
        set
        {
            if (value > 0)
            {
                middleSkillAccuracy = value;
            }
        }
    }

    public int MiddleSkillAccuracy2
    {
        get
        {
            return middleSkillAccuracy2;
        }
        set
        {
            if (value > 0)
            {
                middleSkillAccuracy2 = value;
            }
        }
    }

    public int LongSkillAccuracy
    {
        get
        {
            return longSkillAccuracy;
        }
        set
        {
            if (value > 0)
            {
                longSkillAccuracy = value;
            }
        }
    }

    public int LongSkillAccuracy2
    {
        get
        {
            return longSkillAccuracy2;
        }
        set
        {
            if (value > 0)
            {
                longSkillAccuracy2 = value;
            }
        }
    }

    public int OutSkillAccuracy
    {
        get
        {
            // Like OutSkillDamage, it always resets and returns 0, for the out slot's accuracy.
            return outSkillAccuracy = 0;
        }
    }

    public int OutSkillAccuracy2
    {
        get
        {
            return outSkillAccuracy2 = 0;
        }
    }

    public int DamageCul
    {
        get
        {
            // Reads the last value produced by either player-side damage calculation, whether it
            // came from an attack or from an AI estimate.
            return damageCul;
        }
        set
        {
            if (value > 0)
            {
                damageCul = value;
            }
        }
    }


    public int DamageCul2
    {
        get
        {
            // Reads the last value from the enemy-side calculations.
            return damageCul2;
        }
        set
        {
            if (value > 0)
            {
                damageCul2 = value;
            }
        }
    }

    public int AccuracyCul
    {
        get
        {
            return accuracyCul;
        }
        set
        {
            if (value > 0)
            {
                accuracyCul = value;
            }
        }
    }

    public int AccuracyCul2
    {
        get
        {
            return accuracyCul2;
        }
        set
        {
            if (value > 0)
            {
                accuracyCul2 = value;
            }
        }
    }


    //敵情報引っ張るやつはこの下から----------------
    public int Damage
    {
        // Accepts positive values only. PowerAttack and WisdomAttack write the field directly, so
        // they do not pass through this setter.
        set
        {
            if (value > 0)
            {
                damage = value;
            }

        }
        get
        {
            return damage;
        }
    }

    public int Damage2
    {
        // Positive-only like Damage; PowerAttack2 and WisdomAttack2 write damage2 directly, so
        // they do not pass through this setter.
        set
        {
            if (value > 0)
            {
                damage2 = value;
            }

        }
        get
        {
            return damage2;
        }
    }
}

/*
 * Sets up one monster species and plays its battle skills for both sides. Status and SetSkill
 * write the starting stats, skill slots, growth aptitudes and preferences into PlayerPrefs, and
 * GetMonsterStatusForWrite copies the base stats into MyMonster. Attack and Attack2 roll one
 * shared hit number and start AttackCoroutine or AttackCoroutine2 by name. Each coroutine locks
 * the buttons and an AP flag, spends the skill's AP cost, plays the attacker's animation, and
 * compares the roll with BattleDamage's accuracy to pick a miss or a hit. On a hit it applies
 * damage and shows the damage display, then it releases the locks. Start must run first, because
 * it wires the components from the GameSystem object and fills the grade tables.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour driven from outside: Update is empty, so all of its work runs through Start, the
/// setup methods and the two attack entry points.
/// </summary>
public class Bitcoin : MonoBehaviour
{
    /// <summary>ゲームシステム</summary>
    [SerializeField] private MyMonster MM;
    [SerializeField] private BattleAnimation BA;
    [SerializeField] private BattleUI BU;
    [SerializeField] private BattleDamage BD;
    [SerializeField] private BattleAI BAI;
    [SerializeField] private BattleCamera BC;
    [SerializeField] private BattleSkill BS;
    [SerializeField] private BattleAP BAP;
    [SerializeField] private BattleButton BB;
    [SerializeField] private BattleSetMonster BSM;
    [SerializeField] private BattleAudio BAU;

    /// <summary>
    /// The hit roll shared by both sides. Attack and Attack2 each overwrite it, and the coroutines
    /// read it again after their waits. A call to Attack2 while AttackCoroutine is still waiting
    /// therefore changes the roll that AttackCoroutine compares next.
    /// </summary>
    [SerializeField] private int random;
    /// <summary>
    /// These are damage grades handed to BattleDamage's PowerAttack and WisdomAttack methods. Start
    /// sets them to 60, 50, 40, 30, 20 and 10, from S down to E. Each skill picks one grade: TACKLE
    /// passes aptitudeD (20), and METEO_TACKLE passes aptitudeS (60).
    /// </summary>
    [SerializeField] private int aptitudeS;
    [SerializeField] private int aptitudeA;
    [SerializeField] private int aptitudeB;
    [SerializeField] private int aptitudeC;
    [SerializeField] private int aptitudeD;
    [SerializeField] private int aptitudeE;

    /// <summary>
    /// These are accuracy modifiers handed to HitAccuracy and HitAccuracy2. Start sets them to 15,
    /// 10, 5, -5, -10 and -15, from S down to E, so grades C and below are negative. A skill using
    /// hitAptitudeS passes +15, and one using hitAptitudeD passes -10.
    /// </summary>
    [SerializeField] private int hitAptitudeS;
    [SerializeField] private int hitAptitudeA;
    [SerializeField] private int hitAptitudeB;
    [SerializeField] private int hitAptitudeC;
    [SerializeField] private int hitAptitudeD;
    [SerializeField] private int hitAptitudeE;

    [SerializeField] private string[] playerSkill = new string[12];

    /// <summary>
    /// Both the names and the positions of these members matter. The names are compared as strings
    /// with BattleSkill.NowSkill and NowSkill2 and are stored in PlayerPrefs. Each member's
    /// position is the suffix of its PLAYER_SKILL and PLAYER_SKILL_USE_NUMBER keys: PRESS 0, NONE
    /// 3, TACKLE 4, EXPLOSION 8, METEO_PRESS 11. Reordering or inserting members shifts those
    /// suffixes away from the counters already stored.
    /// </summary>
    public enum BITCOIN_Skill
    {
        PRESS,// ランク外スキル
        PLASMA_TACKLE,
        METEO_TACKLE,
        /// <summary>
        /// This marks an empty slot. Attack and Attack2 start no coroutine when the current skill
        /// has this name, and because the switches have no NONE case, use counter 3 is not
        /// incremented by AttackCoroutine.
        /// </summary>
        NONE,//ランクE

        TACKLE,//物理
        PLASMA,//知性スキル
        TERA_PRESS,//物理
        FIRE_TACKLE,
        EXPLOSION,
        MEGA_PRESS,//物理
        METEO,//知性
        METEO_PRESS
    }

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only sees active objects and returns null when nothing is named
        // GameSystem, so calling GetComponent on its result would throw. The scene needs an active
        // GameSystem carrying all eleven components, or the later calls through these fields fail.
        MM = GameObject.Find("GameSystem").GetComponent<MyMonster>();
        BA = GameObject.Find("GameSystem").GetComponent<BattleAnimation>();
        BU = GameObject.Find("GameSystem").GetComponent<BattleUI>();
        BD = GameObject.Find("GameSystem").GetComponent<BattleDamage>();
        BAI = GameObject.Find("GameSystem").GetComponent<BattleAI>();
        BC = GameObject.Find("GameSystem").GetComponent<BattleCamera>();
        BAU = GameObject.Find("GameSystem").GetComponent<BattleAudio>();
        BS = GameObject.Find("GameSystem").GetComponent<BattleSkill>();
        BAP = GameObject.Find("GameSystem").GetComponent<BattleAP>();
        BB = GameObject.Find("GameSystem").GetComponent<BattleButton>();
        BSM = GameObject.Find("GameSystem").GetComponent<BattleSetMonster>();
        // Damage and accuracy grades are set in pairs. Each step down from S lowers damage by 10
        // and accuracy by 5, except from B to C, where accuracy falls by 10 (5 to -5). No grade
        // gives a zero accuracy modifier.
        aptitudeS = 60; hitAptitudeS = 15;
        aptitudeA = 50; hitAptitudeA = 10;
        aptitudeB = 40; hitAptitudeB = 5;
        aptitudeC = 30; hitAptitudeC = -5;
        aptitudeD = 20; hitAptitudeD = -10;
        aptitudeE = 10; hitAptitudeE = -15;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 個体ステータスの初期化
    /// </summary>
    public void Status()
    {
        // Writes a new monster profile into PlayerPrefs under keys named after the
        // MyMonster.MonsterStatus members. Any monster stored earlier under the same keys is
        // overwritten.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MONSTER_NAME.ToString(), "BITCOIN");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.NICKNAME.ToString(), "NONE");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.RANK.ToString(), "E");
        // GetMonsterStatusForWrite hard-codes these six base stats again, so changing one here
        // needs the same change there to keep the two in step.
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFE.ToString(), 140);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.POWER.ToString(), 100);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.WISDOM.ToString(), 50);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.HIT.ToString(), 60);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AVOIDANCE.ToString(), 60);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.ROBUSTNESS.ToString(), 80);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE.ToString(), 1);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.TRUE_AGE.ToString(), 1);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_YEAR.ToString(), 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_MONTH.ToString(), 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFESPAN.ToString(), 288);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.FATIGUE.ToString(), 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.STRESS.ToString(), 0);

        // Per-stat growth aptitudes, stored apart from the battle grade fields of this class: LIFE
        // gets the largest value (15) and AVOIDANCE the smallest (8). Nothing in this class reads
        // them back.
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFE_GC_APTITUDE.ToString(), 15);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.POWER_GC_APTITUDE.ToString(), 10);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.WISDOM_GC_APTITUDE.ToString(), 10);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.HIT_GC_APTITUDE.ToString(), 10);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AVOIDANCE_GC_APTITUDE.ToString(), 8);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.ROBUSTNESS_GC_APTITUDE.ToString(), 12);

        // SetSkill runs before the range slots below are set. The two skills equipped there,
        // TACKLE and EXPLOSION, are the only entries other than NONE that SetSkill writes, at
        // suffixes 4 and 8.
        SetSkill();

        // The range slots hold enum names as text. The coroutine switches match on these exact
        // strings, so a stored name that no case lists plays no attack.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(), BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(), BITCOIN_Skill.TACKLE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(), BITCOIN_Skill.EXPLOSION.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.OUT_SKILL.ToString(), BITCOIN_Skill.NONE.ToString());

        // These two are stored as floats rather than ints, so they must be read back with
        // PlayerPrefs.GetFloat.
        PlayerPrefs.SetFloat(MyMonster.MonsterStatus.AP_SPEED.ToString(), 2.0f);
        PlayerPrefs.SetFloat(MyMonster.MonsterStatus.MOVE_SPEED.ToString(), 3.0f);

        // The flags are the strings "false", not ints or bools, so any reader has to compare text.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), "false");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString(), "false");

        // Each preference is stored as one of the plain words written here ("hungry", "dislike",
        // "like", "neutral"), keyed by the MonsterStatus member name.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.NONE_PREFERENCE.ToString(), "hungry");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.EUR_PREFERENCE.ToString(), "dislike");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.JPY_PREFERENCE.ToString(), "like");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.USD_PREFERENCE.ToString(), "neutral");
    }

    /// <summary>
    /// スキルを初期化し、メモリに保存する
    /// </summary>
    public void SetSkill()
    {
        // Writes twelve skill slots, suffixes 0 to 11, one for each BITCOIN_Skill member in
        // declaration order. Slot 4 holds TACKLE and slot 8 holds EXPLOSION, which are those
        // members' positions, and every other slot holds NONE. Each key is the enum name with the
        // digit appended, e.g. PLAYER_SKILL4.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 0, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 1, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 2, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 3, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 4, BITCOIN_Skill.TACKLE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 5, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 6, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 7, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 8, BITCOIN_Skill.EXPLOSION.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 9, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 10, BITCOIN_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + 11, BITCOIN_Skill.NONE.ToString());

        // Resets the twelve use counters that AttackCoroutine increments, again keyed by enum
        // position. After this reset and two player TACKLEs with enough AP, whether they hit or
        // miss, PLAYER_SKILL_USE_NUMBER4 reads 2.
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 0, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 1, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 2, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 3, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 4, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 5, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 6, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 7, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 8, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 9, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 10, 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 11, 0);
    }

    /// <summary>
    /// ステータスをMyMonsterに読み込ませる
    /// </summary>
    public void GetMonsterStatusForWrite()
    {
        // Sets MyMonster straight from literals instead of reading PlayerPrefs, so it gives these
        // base values whatever Status stored later. It needs MM to be set by Start first. Nickname
        // here is the species name, while Status stores NONE under NICKNAME.
        MM.Life = 140;
        MM.Power = 100;
        MM.Wisdom = 50;
        MM.Hit = 60;
        MM.Avoidance = 60;
        MM.Robustness = 80;
        MM.Nickname = "BITCOIN";
        MM.AgeYear = 0;
        MM.AgeMonth = 0;
        MM.Rank = "E";
    }

    /// <summary>
    /// プレイヤーのBITCOINがスキルを使ったときのコルーチンを呼び出す
    /// </summary>
    public void Attack()
    {
        // BattleSkill is fetched again here, so this check works even before Start has filled BS.
        // The other references the coroutine uses still come from Start.
        BS = GameObject.Find("GameSystem").GetComponent<BattleSkill>();
        // Only the NONE name is filtered out. An unrecognised name still starts the coroutine,
        // whose switch then matches nothing, so it just locks and releases the buttons and AP
        // flag.
        if (BS.NowSkill != BITCOIN_Skill.NONE.ToString())
        {
            //命中率用の乱数を生成
            random = Random.Range(1, 99);
            // The coroutine is started by its name as a string, which the compiler does not check.
            // Renaming AttackCoroutine therefore only shows up as a failure at run time.
            StartCoroutine("AttackCoroutine");
        }
    }

    /// <summary>
    /// 敵のBITCOINがスキルを使ったときのコルーチンを呼び出す
    /// </summary>
    public void Attack2()
    {
        // Mirrors Attack for the opponent: it checks NowSkill2 and starts AttackCoroutine2, again
        // only when the name is not NONE.
        BS = GameObject.Find("GameSystem").GetComponent<BattleSkill>();
        if (BS.NowSkill2 != BITCOIN_Skill.NONE.ToString())
        {
            //命中率用の乱数を生成
            random = Random.Range(1, 99);
            StartCoroutine("AttackCoroutine2");
        }
    }

    /// <summary>
    /// プレイヤーのBITCOINがスキルを使ったときの処理
    /// </summary>
    /// <returns></returns>
    IEnumerator AttackCoroutine()
    {
        // Locks for the whole attack: BAI.Anim and GetAPStop are raised and the buttons disabled
        // before any wait, and all three are undone after the switch. Every case ends in break and
        // none returns early. The release therefore also runs when AP is too low or no case
        // matches.
        BAI.Anim = true;
        BB.ButtonDisabled();
        BAP.GetAPStop = true;
        // The switch compares string names, not enum values, so each label must equal a
        // BITCOIN_Skill name exactly.
        switch (BS.NowSkill)
        {
            #region Ranking
            // ランク外スキル PRESS
            case "PRESS":
                // Each case first checks and deducts its AP cost. When AP falls short, nothing
                // plays, no damage is dealt and the use counter stays as it is. PRESS costs 15:
                // with 20 AP it proceeds and leaves 5, and with 14.9 it does nothing.
                if (BAP.GetAP >= 15.0f)
                {
                    BAP.GetAP -= 15.0f;
                    //// @Bitcoin　プレス　にスキルを置き換えた記述。
                    BA.Animations(BS.NowSkill);
                    // A roll above the accuracy value takes the miss branch, and otherwise the hit
                    // branch runs. PRESS passes accuracy grade D (-10) but deals damage at grade C
                    // (30).
                    if (random > BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations2("AVOID_LEFT");
                        BAU.PlaySE("Hit1");
                        Debug.Log("回避した");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations2("PRESSED");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Cheer");
                        // Damage is applied first, and then Damaged2 opens the opponent's damage
                        // display. The display stays for 3 seconds before CloseDamaged2.
                        BD.PowerAttack(aptitudeC);
                        BU.Damaged2();
                        yield return new WaitForSeconds(3.0f);
                        BU.CloseDamaged2();
                    }
                    // Counted after either branch, so the tally records uses rather than hits;
                    // suffix 0 is PRESS's enum position. GetInt returns 0 for a missing key, so
                    // the first use writes 1 even if SetSkill never ran.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 0,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 0) + 1);
                }
                break;

            // プラズマタックル
            case "PLASMA_TACKLE":
                // Costs 24 AP, uses accuracy grade B (+5), and deals wisdom damage at grade B
                // (40).
                if (BAP.GetAP >= 24.0f)
                {
                    BAP.GetAP -= 24.0f;
                    //// @Bitcoin　プラズマタックル　にスキルを置き換えた記述。
                    BA.Animations(BS.NowSkill);
                    BAU.PlaySE("Fire0");
                    if (random > BD.HitAccuracy(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations2("AVOID_LEFT");
                        yield return new WaitForSeconds(0.5f);
                        // AnimStop2 is raised between the dodge and the three Knife1 sounds and
                        // cleared 1.0 second later in the same branch, so this case does not leave
                        // it set.
                        BA.AnimStop2 = true;
                        BAU.PlaySE("Knife1");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Knife1");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Knife1");
                        yield return new WaitForSeconds(0.4f);
                        BA.AnimStop2 = false;
                        yield return new WaitForSeconds(0.6f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeB))
                    {
                        // Three Hit3 sounds and HIT reactions play 0.3 seconds apart, but damage
                        // is dealt once, after the third.
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Hit3");
                        BA.Animations2("HIT");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Hit3");
                        BA.Animations2("HIT");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Hit3");
                        BA.Animations2("HIT");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack(aptitudeB);
                        BU.Damaged2();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged2();
                    }
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 1,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 1) + 1);
                }
                break;

            // メテオタックル
            case "METEO_TACKLE":
                // At 48 AP this is the costliest skill, and it pairs the top accuracy (S, +15)
                // with the top damage grade (S, 60). The animation runs for 1.7 seconds before
                // either branch reacts.
                if (BAP.GetAP >= 48.0f)
                {
                    BAP.GetAP -= 48.0f;
                    //// @Bitcoin　メテオタックル　にスキルを置き換えた記述。
                    BA.Animations(BS.NowSkill);
                    BAU.PlaySE("Cloth");
                    yield return new WaitForSeconds(1.7f);
                    if (random > BD.HitAccuracy(hitAptitudeS))
                    {
                        BA.Animations2("AVOID_LEFT");
                        BAU.PlaySE("Canon");
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeS))
                    {
                        BA.Animations2("HIT");
                        BAU.PlaySE("Canon");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack(aptitudeS);
                        BU.Damaged2();
                        yield return new WaitForSeconds(2.0f);
                        BU.CloseDamaged2();
                    }
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 2,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 2) + 1);
                }
                break;
            #endregion

            #region
            // タックル
            case "TACKLE":
                // Costs 17 AP, with accuracy C (-5) and power damage D (20). The miss reaction
                // starts at once, while the hit waits 0.2 seconds first.
                if (BAP.GetAP >= 17.0f)
                {
                    BAP.GetAP -= 17.0f;
                    //// @Bitcoin　タックル　にスキルを置き換えた記述。
                    BA.Animations(BS.NowSkill);
                    BAU.PlaySE("Knife1");
                    if (random > BD.HitAccuracy(hitAptitudeC))
                    {
                        BA.Animations2("AVOID_LEFT");
                        Debug.Log("回避した");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeC))
                    {
                        yield return new WaitForSeconds(0.2f);
                        BA.Animations2("HIT");
                        BAU.PlaySE("Hit0");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack(aptitudeD);
                        BU.Damaged2();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 4 is TACKLE's enum position; suffix 3 is skipped because NONE has no
                    // case.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 4,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 4) + 1);
                }
                break;

            // プラズマ
            case "PLASMA":
                if (BAP.GetAP >= 28.0f)
                {
                    // Costs 28 AP; the ball effect is moved by hand below rather than by an attack
                    // animation.
                    BAP.GetAP -= 28.0f;
                    //// @Bitcoin　プラズマ　にスキルを置き換えた記述。
                    GameObject BitcoinSkill = GameObject.Find("Monster/Skill");
                    GameObject BitcoinPlasma = BitcoinSkill.transform.Find(BITCOIN_Skill.PLASMA.ToString()).gameObject;
                    // The effect root goes to the player, the explosion to the opponent
                    // (PlayerPosition2), and the ball starts 2 units above the player.
                    BitcoinSkill.transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                    BitcoinPlasma.transform.Find("Explosion loop soft").transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    BitcoinPlasma.transform.Find("Soul soft").transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y + 2.0f, BC.PlayerPosition.z);
                    BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(true);
                    // This is the vector from the ball's start to the opponent: with the player at
                    // (0,0,0) and the opponent at (10,0,0), it is (10,-2,0).
                    Vector3 plasmaDirection = new Vector3(BC.PlayerPosition2.x - BC.PlayerPosition.x,
                        BC.PlayerPosition2.y - (BC.PlayerPosition.y + 2.0f),
                        BC.PlayerPosition2.z - BC.PlayerPosition.z);
                    BAU.PlaySE("Fire0");
                    yield return new WaitForSeconds(1.2f);
                    // Moves the ball in 20 equal steps of one twentieth of the vector,
                    // (0.5,-0.1,0) in the example, so the steps add up to the whole vector.
                    // Translate uses local axes by default, so the ball ends on the opponent only
                    // while it is unrotated. Each 0.005-second wait is shorter than a frame, so
                    // each step takes about one frame.
                    for (int i = 0; i < 20; i++)
                    {
                        //プラズマの球の移動
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.transform.Translate(plasmaDirection.x / 20,
                            plasmaDirection.y / 20,
                            plasmaDirection.z / 20);
                        yield return new WaitForSeconds(0.005f);
                    }
                    // The roll is compared only after the ball arrives, with accuracy C. Both
                    // branches show the explosion and hide both effects 0.7 seconds later, leaving
                    // them inactive for the next use.
                    if (random > BD.HitAccuracy(hitAptitudeC))
                    {
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(true);
                        BAU.PlaySE("Explosion0");
                        BA.Animations2("AVOID_LEFT");
                        Debug.Log("回避した");
                        yield return new WaitForSeconds(0.7f);
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(false);
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeC))
                    {
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(true);
                        BAU.PlaySE("Explosion0");
                        BA.Animations2("HIT");
                        BAU.PlaySE("Cheer");
                        // Wisdom damage uses grade B (40), even though accuracy uses grade C.
                        BD.WisdomAttack(aptitudeB);
                        BU.Damaged2();
                        yield return new WaitForSeconds(0.7f);
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(false);
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.0f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 5 is PLASMA's enum position.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 5,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 5) + 1);
                }
                break;

            // テラプレス
            case "TERA_PRESS":
                // Costs 38 AP; it pairs top power damage (S) with accuracy C.
                if (BAP.GetAP >= 38.0f)
                {
                    BAP.GetAP -= 38.0f;
                    //// @Bitcoin　テラプレス　にスキルを置き換えた記述。
                    GameObject SHOCK_WAVE = GameObject.Find("Monster").transform.Find("BITCOIN/Skill/SHOCK_WAVE").gameObject;
                    SHOCK_WAVE.transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                    BA.Animations(BS.NowSkill);
                    // The attack animation runs for 0.9 seconds before either branch reacts.
                    yield return new WaitForSeconds(0.9f);
                    if (random > BD.HitAccuracy(hitAptitudeC))
                    {
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        BA.Animations2("AVOID_LEFT");
                        yield return new WaitForSeconds(0.5f);
                        BA.AnimStop2 = true;
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        yield return new WaitForSeconds(0.4f);
                        // The shock wave appears 0.9 seconds into the branch, together with the
                        // Footstep sound, on a miss as well as on a hit.
                        SHOCK_WAVE.SetActive(true);
                        BAU.PlaySE("Footstep");
                        yield return new WaitForSeconds(0.4f);
                        BA.AnimStop2 = false;
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeC))
                    {
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        BA.Animations2("PRESSED");
                        yield return new WaitForSeconds(0.5f);
                        BA.AnimStop2 = true;
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        yield return new WaitForSeconds(0.4f);
                        SHOCK_WAVE.SetActive(true);
                        BAU.PlaySE("Footstep");
                        BAU.PlaySE("Cheer");
                        yield return new WaitForSeconds(0.4f);
                        // Damage lands 1.3 seconds into the hit branch, after the shock wave
                        // appears. The AnimStop2 hold is cleared 1.5 seconds later, and the
                        // display closes after another 1.8 seconds.
                        BD.PowerAttack(aptitudeS);
                        BU.Damaged2();
                        yield return new WaitForSeconds(1.5f);
                        BA.AnimStop2 = false;
                        yield return new WaitForSeconds(1.8f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 6 is TERA_PRESS's enum position.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 6,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 6) + 1);
                }
                break;

            // 火炎張り手
            case "FIRE_TACKLE":
                // Same 24 AP cost and accuracy grade B as PLASMA_TACKLE, but it deals power damage
                // at grade B instead of wisdom damage.
                if (BAP.GetAP >= 24.0f)
                {
                    BAP.GetAP -= 24.0f;
                    //// @Bitcoin　火炎張り手　にスキルを置き換えた記述。
                    BA.Animations(BS.NowSkill);
                    BAU.PlaySE("Fire0");
                    yield return new WaitForSeconds(0.8f);
                    BAU.PlaySE("Knife1");
                    // The branch is chosen 0.8 seconds in, after the Fire0 and Knife1 sounds.
                    if (random > BD.HitAccuracy(hitAptitudeB))
                    {
                        BA.Animations2("AVOID_LEFT");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.2f);
                        BA.Animations2("HIT");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack(aptitudeB);
                        BU.Damaged2();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 7 is FIRE_TACKLE's enum position.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 7,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 7) + 1);
                }
                break;

            // エクスプロージョン
            case "EXPLOSION":
                // Costs 22 AP, with accuracy D (-10) and wisdom damage B (40).
                if (BAP.GetAP >= 22.0f)
                {
                    BAP.GetAP -= 22.0f;
                    //// @Bitcoin　エクスプロージョン　にスキルを置き換えた記述。
                    GameObject.Find("Monster/Skill").transform.position = new Vector3(BC.PlayerPosition2.x,
                        BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    GameObject.Find("Monster/Skill").transform.Find(BITCOIN_Skill.EXPLOSION.ToString()).gameObject.SetActive(true);
                    // BattleSetMonster's Player is the attacker's own object here. It is pushed
                    // back below, in both branches.
                    GameObject player = BSM.Player;
                    BAU.PlaySE("Fire0");
                    BAU.PlaySE("Explosion0");
                    if (random > BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.7f);
                        // The loop has no yield, so all 20 steps happen in one frame: the attacker
                        // jumps -1 unit along its own x axis (20 × -0.05) instead of sliding.
                        for (int i = 0; i < 20; i++)
                        {
                            player.gameObject.transform.Translate(-0.05f, 0.0f, 0.0f);
                        }
                        // The attacker takes a HIT animation in both branches, while the opponent
                        // dodges here and plays HIT in the hit branch.
                        BA.Animations("HIT");
                        BA.Animations2("AVOID_LEFT");
                        Debug.Log("回避した");
                        GameObject.Find("Monster/Skill").transform.Find(BITCOIN_Skill.EXPLOSION.ToString()).gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.7f);
                        for (int i = 0; i < 20; i++)
                        {
                            player.gameObject.transform.Translate(-0.05f, 0.0f, 0.0f);
                        }
                        BA.Animations("HIT");
                        BA.Animations2("HIT");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack(aptitudeB);
                        BU.Damaged2();
                        GameObject.Find("Monster/Skill").transform.Find(BITCOIN_Skill.EXPLOSION.ToString()).gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.0f);
                        BU.CloseDamaged2();
                    }
                    // Puts the effect root back on the player's position, the same place PLASMA
                    // puts it before use.
                    GameObject.Find("Monster/Skill").transform.position = new Vector3(BC.PlayerPosition.x,
                        BC.PlayerPosition.y, BC.PlayerPosition.z);
                    // Suffix 8 is EXPLOSION's enum position, matching the slot SetSkill gives
                    // EXPLOSION.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 8,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 8) + 1);
                }
                break;


            // メガプレス
            case "MEGA_PRESS":
                // Costs 28 AP, the same as PLASMA, with accuracy C (-5) and power damage A (50).
                if (BAP.GetAP >= 28.0f)
                {
                    BAP.GetAP -= 28.0f;
                    //// @Bitcoin　メガプレス　にスキルを置き換えた記述。
                    GameObject SHOCK_WAVE = GameObject.Find("Monster").transform.Find("BITCOIN/Skill/SHOCK_WAVE").gameObject;
                    SHOCK_WAVE.transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                    BA.Animations(BS.NowSkill);
                    yield return new WaitForSeconds(0.5f);
                    BAU.PlaySE("Knife1");
                    yield return new WaitForSeconds(0.4f);
                    BAU.PlaySE("Knife1");
                    // A zero-second wait still suspends the coroutine until the next frame.
                    yield return new WaitForSeconds(0.0f);
                    // The roll is checked about 0.9 seconds in, after two Knife1 sounds. The shock
                    // wave appears at once in both branches.
                    if (random > BD.HitAccuracy(hitAptitudeC))
                    {
                        BA.Animations2("AVOID_LEFT");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        SHOCK_WAVE.SetActive(true);
                        // The two waits add up to 1.7 seconds before the booing.
                        yield return new WaitForSeconds(0.2f);
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeC))
                    {
                        BA.Animations2("PRESSED");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        SHOCK_WAVE.SetActive(true);
                        yield return new WaitForSeconds(0.2f);
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack(aptitudeA);
                        BU.Damaged2();
                        yield return new WaitForSeconds(3.0f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 9 is MEGA_PRESS's enum position.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 9,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 9) + 1);
                }
                break;

            // メテオ
            case "METEO":
                // Costs 32 AP, with accuracy B (+5) and wisdom damage S (60). Both branches wait
                // 0.7 seconds before the reaction and the Canon sound.
                if (BAP.GetAP >= 32.0f)
                {
                    BAP.GetAP -= 32.0f;
                    BA.Animations(BS.NowSkill);
                    BAU.PlaySE("Fire0");
                    if (random > BD.HitAccuracy(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.7f);
                        BA.Animations2("AVOID_LEFT");
                        BAU.PlaySE("Canon");
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.7f);
                        BA.Animations2("PRESSED");
                        BAU.PlaySE("Canon");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack(aptitudeS);
                        BU.Damaged2();
                        yield return new WaitForSeconds(2.0f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 10 is METEO's enum position.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 10,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 10) + 1);
                }
                break;

            // メテオプレス
            case "METEO_PRESS":
                // Costs 42 AP, with accuracy A (+10) and wisdom damage S (60). The branch is
                // chosen 1.0 second in, after waits of 0.2 and 0.8 seconds.
                if (BAP.GetAP >= 42.0f)
                {
                    BAP.GetAP -= 42.0f;
                    //// @Bitcoin　メテオプレス　にスキルを置き換えた記述。
                    BA.Animations(BS.NowSkill);
                    yield return new WaitForSeconds(0.2f);
                    BAU.PlaySE("Fire0");
                    yield return new WaitForSeconds(0.8f);
                    if (random > BD.HitAccuracy(hitAptitudeA))
                    {
                        BA.Animations2("AVOID_LEFT");
                        BAU.PlaySE("Canon");
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeA))
                    {
                        BA.Animations2("PRESSED");
                        BAU.PlaySE("Canon");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack(aptitudeS);
                        BU.Damaged2();
                        yield return new WaitForSeconds(2.0f);
                        BU.CloseDamaged2();
                    }
                    // Suffix 11, the last enum position and the last counter SetSkill resets.
                    PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 11,
                    PlayerPrefs.GetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + 11) + 1);
                }
                break;
                #endregion
        }
        // Releases what the start of the coroutine locked. If the object is disabled or destroyed
        // mid-attack, Unity stops the coroutine before these lines, leaving the buttons disabled
        // and both flags raised.
        BB.ButtonAble();
        BAI.Anim = false;
        BAP.GetAPStop = false;
    }

    /// <summary>
    /// 敵のBITCOINがスキルを使ったときの処理
    /// </summary>
    /// <returns></returns>
    IEnumerator AttackCoroutine2()
    {
        // Opponent's mirror of AttackCoroutine. It reads NowSkill2, spends GetAP2, uses
        // HitAccuracy2 and the damage methods ending in 2, plays Animations2 for the attacker and
        // Animations for the target, and uses Damaged/CloseDamaged. It does not raise BAI.Anim,
        // though it lowers it at the end, and it writes no PlayerPrefs counters.
        BB.ButtonDisabled();
        // Only the opponent's AP flag is held here; the player's GetAPStop is left as it is.
        BAP.GetAP2Stop = true;
        switch (BS.NowSkill2)
        {
            #region Ranking
            // ランク外スキル PRESS
            case "PRESS":
                // Costs match the player side. With 10 AP2 this case is skipped and the coroutine
                // goes straight to the release code.
                if (BAP.GetAP2 >= 15.0f)
                {
                    BAP.GetAP2 -= 15.0f;
                    //// @Bitcoin　プレス　にスキルを置き換えた記述。
                    BA.Animations2(BS.NowSkill2);
                    // The accuracy grade is D, as on the player side, and the roll is the shared
                    // random field, last written by whichever of Attack or Attack2 ran most
                    // recently.
                    if (random > BD.HitAccuracy2(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations("AVOID_LEFT");
                        BAU.PlaySE("Hit1");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations("PRESSED");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Cheer");
                        // The player is the target here, so damage goes through PowerAttack2 and
                        // appears on the Damaged display.
                        BD.PowerAttack2(aptitudeC);
                        BU.Damaged();
                        yield return new WaitForSeconds(3.0f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // プラズマタックル
            case "PLASMA_TACKLE":
                // Costs 24 AP2, with accuracy B and wisdom damage B, as on the player side.
                if (BAP.GetAP2 >= 24.0f)
                {
                    BAP.GetAP2 -= 24.0f;
                    //// @Bitcoin　プラズマタックル　にスキルを置き換えた記述。
                    BA.Animations2(BS.NowSkill2);
                    BAU.PlaySE("Fire0");
                    if (random > BD.HitAccuracy2(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations("AVOID_LEFT");
                        yield return new WaitForSeconds(0.5f);
                        // AnimStop is the counterpart of AnimStop2, raised and cleared within this
                        // branch.
                        BA.AnimStop = true;
                        BAU.PlaySE("Knife1");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Knife1");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Knife1");
                        yield return new WaitForSeconds(0.4f);
                        BA.AnimStop = false;
                        yield return new WaitForSeconds(0.6f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Hit3");
                        BA.Animations("HIT");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Hit3");
                        BA.Animations("HIT");
                        yield return new WaitForSeconds(0.3f);
                        BAU.PlaySE("Hit3");
                        BA.Animations("HIT");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack2(aptitudeB);
                        BU.Damaged();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // メテオタックル
            case "METEO_TACKLE":
                // Costs 48 AP2, with grade S for both accuracy and power damage, after the same
                // 1.7-second wind-up.
                if (BAP.GetAP2 >= 48.0f)
                {
                    BAP.GetAP2 -= 48.0f;
                    //// @Bitcoin　メテオタックル　にスキルを置き換えた記述。
                    BA.Animations2(BS.NowSkill2);
                    BAU.PlaySE("Cloth");
                    yield return new WaitForSeconds(1.7f);
                    if (random > BD.HitAccuracy2(hitAptitudeS))
                    {
                        BA.Animations("AVOID_LEFT");
                        BAU.PlaySE("Canon");
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeS))
                    {
                        BA.Animations("HIT");
                        BAU.PlaySE("Canon");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack2(aptitudeS);
                        BU.Damaged();
                        yield return new WaitForSeconds(2.0f);
                        BU.CloseDamaged();
                    }
                }
                break;
            #endregion

            #region
            // タックル
            case "TACKLE":
                // Costs 17 AP2, with accuracy C and power damage D.
                if (BAP.GetAP2 >= 17.0f)
                {
                    BAP.GetAP2 -= 17.0f;
                    //// @Bitcoin　タックル　にスキルを置き換えた記述。
                    BA.Animations2(BS.NowSkill2);
                    BAU.PlaySE("Knife1");
                    if (random > BD.HitAccuracy2(hitAptitudeC))
                    {
                        BA.Animations("AVOID_LEFT");
                        Debug.Log("回避した");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeC))
                    {
                        yield return new WaitForSeconds(0.2f);
                        BA.Animations("HIT");
                        BAU.PlaySE("Hit0");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack2(aptitudeD);
                        BU.Damaged();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // プラズマ
            case "PLASMA":
                // Costs 28 AP2 and uses the Monster2/Skill tree. The opponent's hierarchy
                // therefore needs the same PLASMA, Explosion loop soft and Soul soft children as
                // the player's.
                if (BAP.GetAP2 >= 28.0f)
                {
                    BAP.GetAP2 -= 28.0f;
                    //// @Bitcoin　プラズマ　にスキルを置き換えた記述。
                    GameObject BitcoinSkill = GameObject.Find("Monster2/Skill");
                    GameObject BitcoinPlasma = BitcoinSkill.transform.Find(BITCOIN_Skill.PLASMA.ToString()).gameObject;
                    // Positions are swapped from the player side: the root goes to the opponent,
                    // the explosion to the player, and the ball starts 2 units above the opponent.
                    BitcoinSkill.transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    BitcoinPlasma.transform.Find("Explosion loop soft").transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                    BitcoinPlasma.transform.Find("Soul soft").transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y + 2.0f, BC.PlayerPosition2.z);
                    BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(true);
                    // This runs from 2 units above the opponent to the player. With the opponent
                    // at (10,0,0) and the player at (0,0,0) it is (-10,-2,0), moved in 20 steps of
                    // (-0.5,-0.1,0).
                    Vector3 plasmaDirection = new Vector3(BC.PlayerPosition.x - BC.PlayerPosition2.x, 
                        BC.PlayerPosition.y - (BC.PlayerPosition2.y + 2.0f), 
                        BC.PlayerPosition.z - BC.PlayerPosition2.z);
                    BAU.PlaySE("Fire0");
                    yield return new WaitForSeconds(1.2f);
                    for (int i = 0; i < 20; i++)
                    {
                        //プラズマの球の移動
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.transform.Translate(plasmaDirection.x / 20,
                            plasmaDirection.y / 20,
                            plasmaDirection.z / 20);
                        yield return new WaitForSeconds(0.005f);
                    }
                    // As on the player side, both branches hide both effects 0.7 seconds after the
                    // explosion shows.
                    if (random > BD.HitAccuracy2(hitAptitudeC))
                    {
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(true);
                        BAU.PlaySE("Explosion0");
                        BA.Animations("AVOID_LEFT");
                        yield return new WaitForSeconds(0.7f);
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(false);
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeC))
                    {
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(true);
                        BAU.PlaySE("Explosion0");
                        BA.Animations("HIT");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack2(aptitudeB);
                        BU.Damaged();
                        yield return new WaitForSeconds(0.7f);
                        BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(false);
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.0f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // テラプレス
            case "TERA_PRESS":
                // Costs 38 AP2, with accuracy C and power damage S.
                if (BAP.GetAP2 >= 38.0f)
                {
                    BAP.GetAP2 -= 38.0f;
                    //// @Bitcoin　テラプレス　にスキルを置き換えた記述。
                    GameObject SHOCK_WAVE = GameObject.Find("Monster2").transform.Find("BITCOIN/Skill/SHOCK_WAVE").gameObject;
                    SHOCK_WAVE.transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    BA.Animations2(BS.NowSkill2);
                    yield return new WaitForSeconds(0.9f);
                    if (random > BD.HitAccuracy2(hitAptitudeC))
                    {
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        BA.Animations("AVOID_LEFT");
                        yield return new WaitForSeconds(0.5f);
                        BA.AnimStop = true;
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        yield return new WaitForSeconds(0.4f);
                        SHOCK_WAVE.SetActive(true);
                        BAU.PlaySE("Footstep");
                        yield return new WaitForSeconds(0.4f);
                        BA.AnimStop = false;
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeC))
                    {
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        BA.Animations("PRESSED");
                        yield return new WaitForSeconds(0.5f);
                        BA.AnimStop = true;
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        yield return new WaitForSeconds(0.4f);
                        SHOCK_WAVE.SetActive(true);
                        BAU.PlaySE("Footstep");
                        BAU.PlaySE("Cheer");
                        yield return new WaitForSeconds(0.4f);
                        // Damage lands 1.3 seconds into the branch, and AnimStop is cleared 1.5
                        // seconds later.
                        BD.PowerAttack2(aptitudeS);
                        BU.Damaged();
                        yield return new WaitForSeconds(1.5f);
                        BA.AnimStop = false;
                        yield return new WaitForSeconds(1.8f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // 火炎張り手
            case "FIRE_TACKLE":
                // Costs 24 AP2, with accuracy B and power damage B.
                if (BAP.GetAP2 >= 24.0f)
                {
                    BAP.GetAP2 -= 24.0f;
                    //// @Bitcoin　火炎張り手　にスキルを置き換えた記述。
                    BA.Animations2(BS.NowSkill2);
                    BAU.PlaySE("Fire0");
                    yield return new WaitForSeconds(0.8f);
                    BAU.PlaySE("Knife1");
                    if (random > BD.HitAccuracy2(hitAptitudeB))
                    {
                        BA.Animations("AVOID_LEFT");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.2f);
                        BA.Animations("HIT");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack2(aptitudeB);
                        BU.Damaged();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // エクスプロージョン
            case "EXPLOSION":
                // Costs 22 AP2, with accuracy D and wisdom damage B.
                if (BAP.GetAP2 >= 22.0f)
                {
                    BAP.GetAP2 -= 22.0f;
                    //// @Bitcoin　エクスプロージョン　にスキルを置き換えた記述。
                    GameObject.Find("Monster2/Skill").transform.position = new Vector3(BC.PlayerPosition.x,
                        BC.PlayerPosition.y, BC.PlayerPosition.z);
                    GameObject.Find("Monster2/Skill").transform.Find(BITCOIN_Skill.EXPLOSION.ToString()).gameObject.SetActive(true);
                    // Player2 is the attacking opponent. The 20 × -0.05 shift uses local x, so its
                    // world direction depends on which way that model faces.
                    GameObject player = BSM.Player2;
                    BAU.PlaySE("Fire0");
                    BAU.PlaySE("Explosion0");
                    if (random > BD.HitAccuracy2(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.7f);
                        for (int i = 0; i < 20; i++)
                        {
                            player.gameObject.transform.Translate(-0.05f, 0.0f, 0.0f);
                        }
                        BA.Animations2("HIT");
                        BA.Animations("AVOID_LEFT");
                        Debug.Log("回避した");
                        GameObject.Find("Monster2/Skill").transform.Find(BITCOIN_Skill.EXPLOSION.ToString()).gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.7f);
                        for (int i = 0; i < 20; i++)
                        {
                            player.gameObject.transform.Translate(-0.05f, 0.0f, 0.0f);
                        }
                        BA.Animations2("HIT");
                        BA.Animations("HIT");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack2(aptitudeB);
                        BU.Damaged();
                        GameObject.Find("Monster2/Skill").transform.Find(BITCOIN_Skill.EXPLOSION.ToString()).gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.0f);
                        BU.CloseDamaged();
                    }
                    GameObject.Find("Monster2/Skill").transform.position = new Vector3(BC.PlayerPosition2.x,
                        BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                }
                break;


            // メガプレス
            case "MEGA_PRESS":
                // Costs 28 AP2, with accuracy C and power damage A.
                if (BAP.GetAP2 >= 28.0f)
                {
                    BAP.GetAP2 -= 28.0f;
                    //// @Bitcoin　メガプレス　にスキルを置き換えた記述。
                    GameObject SHOCK_WAVE = GameObject.Find("Monster2").transform.Find("BITCOIN/Skill/SHOCK_WAVE").gameObject;
                    SHOCK_WAVE.transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    BA.Animations2(BS.NowSkill2);
                    yield return new WaitForSeconds(0.5f);
                    BAU.PlaySE("Knife1");
                    yield return new WaitForSeconds(0.4f);
                    BAU.PlaySE("Knife1");
                    // A zero-second wait still yields until the next frame.
                    yield return new WaitForSeconds(0.0f);
                    if (random > BD.HitAccuracy2(hitAptitudeC))
                    {
                        BA.Animations("AVOID_LEFT");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        SHOCK_WAVE.SetActive(true);
                        yield return new WaitForSeconds(0.2f);
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeC))
                    {
                        BA.Animations("PRESSED");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Hit3");
                        SHOCK_WAVE.SetActive(true);
                        yield return new WaitForSeconds(0.2f);
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack2(aptitudeA);
                        BU.Damaged();
                        yield return new WaitForSeconds(3.0f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // メテオ
            case "METEO":
                // Costs 32 AP2, with accuracy B and wisdom damage S.
                if (BAP.GetAP2 >= 32.0f)
                {
                    BAP.GetAP2 -= 32.0f;
                    BA.Animations2(BS.NowSkill2);
                    BAU.PlaySE("Fire0");
                    if (random > BD.HitAccuracy2(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.7f);
                        BA.Animations("AVOID_LEFT");
                        BAU.PlaySE("Canon");
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeB))
                    {
                        yield return new WaitForSeconds(0.7f);
                        BA.Animations("PRESSED");
                        BAU.PlaySE("Canon");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack2(aptitudeS);
                        BU.Damaged();
                        yield return new WaitForSeconds(2.0f);
                        BU.CloseDamaged();
                    }
                }
                break;

            // メテオプレス
            case "METEO_PRESS":
                // Costs 42 AP2, with accuracy A and wisdom damage S.
                if (BAP.GetAP2 >= 42.0f)
                {
                    BAP.GetAP2 -= 42.0f;
                    //// @Bitcoin　メテオプレス　にスキルを置き換えた記述。
                    BA.Animations2(BS.NowSkill2);
                    yield return new WaitForSeconds(0.2f);
                    BAU.PlaySE("Fire0");
                    yield return new WaitForSeconds(0.8f);
                    if (random > BD.HitAccuracy2(hitAptitudeA))
                    {
                        BA.Animations("AVOID_LEFT");
                        BAU.PlaySE("Canon");
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy2(hitAptitudeA))
                    {
                        BA.Animations("PRESSED");
                        BAU.PlaySE("Canon");
                        BAU.PlaySE("Cheer");
                        BD.WisdomAttack2(aptitudeS);
                        BU.Damaged();
                        yield return new WaitForSeconds(2.0f);
                        BU.CloseDamaged();
                    }
                }
                break;
                #endregion
        }
        // The release order differs from AttackCoroutine, but it still lowers both flags and
        // re-enables the buttons.
        BAI.Anim = false;
        BAP.GetAP2Stop = false;
        BB.ButtonAble();
        // Both BattleAI values are zeroed after every opponent attack, including one skipped for
        // low AP or an unmatched name.
        BAI.GetRandomAttack = 0;
        BAI.GetRandomMove = 0;
    }
}

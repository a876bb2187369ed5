/*
 * Plays this monster's battle moves and writes its starting save data. Status and SetSkill store
 * default stats, skill slots and use counters in PlayerPrefs, keyed by the names of
 * MyMonster.MonsterStatus members. Attack and Attack2 store a roll from 1 to 98 in the shared
 * random field and, when the current skill name is not NONE, start AttackCoroutine or
 * AttackCoroutine2. The first coroutine works through NowSkill, GetAP, HitAccuracy and Damaged2.
 * The second uses NowSkill2, GetAP2, HitAccuracy2 and Damaged, with Animations and Animations2
 * swapped. Each coroutine pays the skill's AP cost, plays timed effects, compares the roll with a
 * hit accuracy value to pick a hit or a dodge, and then gives control back by re-enabling the
 * buttons and clearing its AP stop flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ripple : MonoBehaviour
{
    /// <summary>
    /// Component references that Start fetches from the object named GameSystem, replacing any
    /// inspector values. Attack and the coroutines fetch several of them again just before use.
    /// </summary>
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
    /// One roll shared by both coroutines, written by Attack or Attack2. Each coroutine reads it
    /// after its waits, so it compares whatever value was stored last. A move hits when random is
    /// at most the accuracy value and is dodged when it is higher.
    /// </summary>
    [SerializeField] private int random;

    /// <summary>
    /// Base power passed to the damage calls. Start sets it from 60 for S down to 10 for E in steps
    /// of 10. The moves shown use A (50), B (40), C (30) and D (20).
    /// </summary>
    [SerializeField] private int aptitudeS;
    [SerializeField] private int aptitudeA;
    [SerializeField] private int aptitudeB;
    [SerializeField] private int aptitudeC;
    [SerializeField] private int aptitudeD;
    [SerializeField] private int aptitudeE;

    /// <summary>
    /// Modifier passed to HitAccuracy and HitAccuracy2, from +15 for S to -15 for E. SPINNER and
    /// PLASMA_SPINNER use C (-5); Collapse and Explosion use D (-10).
    /// </summary>
    [SerializeField] private int hitAptitudeS;
    [SerializeField] private int hitAptitudeA;
    [SerializeField] private int hitAptitudeB;
    [SerializeField] private int hitAptitudeC;
    [SerializeField] private int hitAptitudeD;
    [SerializeField] private int hitAptitudeE;

    //ゲームシステムオブジェクトの取得
    private void Start()
    {
        // GameObject.Find returns null when no active object named GameSystem exists, and calling
        // GetComponent on that null throws, so the battle scene must contain that object when
        // Start runs.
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

        // 攻撃タイプの基本威力
        aptitudeS = 60;
        // Assigned at runtime, so any values typed into the inspector for these serialized fields
        // are overwritten before the first attack.
        aptitudeA = 50;
        aptitudeB = 40;
        aptitudeC = 30;
        aptitudeD = 20;
        aptitudeE = 10;
        // 攻撃タイプの命中補正
        hitAptitudeS = 15;
        hitAptitudeA = 10;
        hitAptitudeB = 5;
        hitAptitudeC = -5;
        hitAptitudeD = -10;
        hitAptitudeE = -15;
    }
    private void Update()
    {
    }

    //0:モンスター名 1:あだ名 2:ランク 3:ライフ 4:パワー 5:ワイズ 6:命中 7:回避 8:丈夫 9:月齢 10:生年月日 11:移動速度 12:APたまる速度 13:平均寿命 14:疲労度 15:ストレス
    //16:ライフ伸び率 17:パワー伸び率 18:ワイズ伸び率 19:命中伸び率 20:回避伸び率 21:丈夫伸び率
    private enum MonsterStatus
    {
        MONSTER_NAME,
        NICKNAME,
        RANK,
        LIFE,
        POWER,
        WISDOM,
        HIT,
        AVOIDANCE,
        ROBUSTNESS,
        AGE,
        TRUE_AGE,
        MOVE_SPEED,
        AP_SPEED,
        LIFESPAN,
        FATIGUE,
        STRESS,
        LIFE_GC_APTITUDE,
        POWER_GC_APTITUDE,
        WISDOM_GC_APTITUDE,
        HIT_GC_APTITUDE,
        AVOIDANCE_GC_APTITUDE,
        ROBUSTNESS_GC_APTITUDE
    }




    /// <summary>
    /// Skill names are written with ToString into PlayerPrefs and compared as strings with
    /// NowSkill. NONE marks an empty slot and makes Attack and Attack2 start nothing. ToString
    /// gives the member name exactly, so Tackle is stored in mixed case while SPINNER is upper
    /// case, and any string compared with them must match that spelling.
    /// </summary>
    public enum RIPPLE_Skill
    {
        NONE,
        GLAD,
        SORROW,
        SPINNER,
        PLASMA_SPINNER,
        Tackle           ,
        Explosion        ,
        AvoidLeft        ,
        Hit              ,
        Press            ,
        KO
    }



    /// <summary>
    /// Writes this monster's starting record: fixed base stats, age 1, lifespan 288, zero fatigue
    /// and stress, and growth rates from 8 to 15. Every key is a fixed MyMonster.MonsterStatus
    /// name, so calling it again overwrites the current record instead of adding a second one.
    /// </summary>
    public void Status()
    {
        
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MONSTER_NAME.ToString(), "RIPPLE");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.RANK.ToString(), "E");
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFE.ToString(), 120);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.POWER.ToString(), 100);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.WISDOM.ToString(), 140);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.HIT.ToString(), 120);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AVOIDANCE.ToString(), 180);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.ROBUSTNESS.ToString(), 80);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE.ToString(), 1);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.TRUE_AGE.ToString(), 1);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFESPAN.ToString(), 288);

        PlayerPrefs.SetInt(MyMonster.MonsterStatus.FATIGUE.ToString(), 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.STRESS.ToString(), 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFE_GC_APTITUDE.ToString(), 10);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.POWER_GC_APTITUDE.ToString(), 10);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.WISDOM_GC_APTITUDE.ToString(), 15);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.HIT_GC_APTITUDE.ToString(), 12);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AVOIDANCE_GC_APTITUDE.ToString(), 15);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.ROBUSTNESS_GC_APTITUDE.ToString(), 8);

        // SetSkill runs before the equipped-slot keys are written. Both name PLASMA_SPINNER and
        // SPINNER, so the short and middle skills are the ones in list slots 0 and 4.
        SetSkill();
        PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(), RIPPLE_Skill.PLASMA_SPINNER.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(), RIPPLE_Skill.SPINNER.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(), RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.OUT_SKILL.ToString(), RIPPLE_Skill.NONE.ToString());
        // These two are written with SetFloat and must be read back with GetFloat. The retire and
        // revival flags are the strings "false", not numbers or bools.
        PlayerPrefs.SetFloat(MyMonster.MonsterStatus.AP_SPEED.ToString(), 2);
        PlayerPrefs.SetFloat(MyMonster.MonsterStatus.MOVE_SPEED.ToString(), 5);
        PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), "false");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString(), "false");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.NONE_PREFERENCE.ToString(), "hungry");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.EUR_PREFERENCE.ToString(), "dislike");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.JPY_PREFERENCE.ToString(), "like");
        PlayerPrefs.SetString(MyMonster.MonsterStatus.USD_PREFERENCE.ToString(), "neutral");
    }
    //スキル設定
    public void SetSkill()
    {
        // Fills twelve skill slots, indexes 0 to 11. Each key is the enum name followed by the
        // index: "PLAYER_SKILL" + "4" gives PLAYER_SKILL4, which holds SPINNER. Every slot other
        // than 0 and 4 holds NONE.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "0", RIPPLE_Skill.PLASMA_SPINNER.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "1", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "2", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "3", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "4", RIPPLE_Skill.SPINNER.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "5", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "6", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "7", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "8", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "9", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "10", RIPPLE_Skill.NONE.ToString());
        PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + "11", RIPPLE_Skill.NONE.ToString());
        //スキル回数
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "0", 0);
        // Together with the index-0 line above, this resets the use counters for all twelve
        // indexes to 0, so reseeding also erases any recorded use counts.
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "1", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "2", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "3", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "4", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "5", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "6", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "7", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "8", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "9", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "10", 0);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + "11", 0);
    }

    /// <summary>
    /// Starts the first coroutine only when NowSkill is not NONE. A name that matches no case still
    /// starts it; it then only sets and clears the button, AP and Anim flags.
    /// </summary>
    public void Attack()
    {
        // Fetched here so the check uses the component found at call time, even if Start has not
        // cached it yet.
        BS = GameObject.Find("GameSystem").GetComponent<BattleSkill>();
        if (BS.NowSkill != RIPPLE_Skill.NONE.ToString())
        {
            // Integer Random.Range excludes its upper bound, so the roll is 1 to 98. With an
            // accuracy of 70, a roll of 70 hits and a roll of 71 is dodged.
            random = Random.Range(1, 99);
            // The coroutine is started by its name as a string, so renaming AttackCoroutine would
            // break this call without a compile error.
            StartCoroutine("AttackCoroutine");
        }
    }
    /// <summary>
    /// Checks NowSkill, the same field Attack checks, while AttackCoroutine2 switches on NowSkill2.
    /// The roll goes into the same random field that the first coroutine reads.
    /// </summary>
    public void Attack2()
    {
        BS = GameObject.Find("GameSystem").GetComponent<BattleSkill>();
        if (BS.NowSkill != RIPPLE_Skill.NONE.ToString())
        {
            random = Random.Range(1, 99);
            StartCoroutine("AttackCoroutine2");
        }
    }
        /// <summary>
        /// Anim, the disabled buttons and GetAPStop are set first and undone after the switch.
        /// Every path therefore restores them, including too little AP and an unmatched name.
        /// Stopping this coroutine partway would leave them set.
        /// </summary>
        private IEnumerator AttackCoroutine()
    {
        BAI.Anim = true;
        BB.ButtonDisabled();
        BAP.GetAPStop = true;
        // Fetched again before the switch. BAI, BB and BAP above rely on the references Start
        // cached.
        BU = GameObject.Find("GameSystem").GetComponent<BattleUI>();
        BAU = GameObject.Find("GameSystem").GetComponent<BattleAudio>();
        BA = GameObject.Find("GameSystem").GetComponent<BattleAnimation>();
        BC = GameObject.Find("GameSystem").GetComponent<BattleCamera>();
        BSM = GameObject.Find("GameSystem").GetComponent<BattleSetMonster>();
        BD = GameObject.Find("GameSystem").GetComponent<BattleDamage>();
        switch (BS.NowSkill)
        {
            // GLAD and SORROW are matched but do nothing beyond the shared setup and reset.
            case "GLAD":
                break;
            case "SORROW":
                break;
            case "SPINNER":
                // Costs 17 AP. With 20 AP the move runs and leaves 3; with 16 nothing plays and no
                // AP is taken.
                if (BAP.GetAP >= 17)
                {
                    BAP.GetAP -= 17;
                    BA.Animations(BS.NowSkill);
                    yield return new WaitForSeconds(0.4f);
                    BAU.PlaySE("Knife1");
                    // Compares the roll with the accuracy for modifier C (-5). Above it is a
                    // dodge; the branch below handles rolls at or under it.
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
                        // Power damage with base D (20). The damage panel stays up for 1.5 seconds
                        // and is then closed.
                        BD.PowerAttack(aptitudeD);
                        BU.Damaged2();
                        yield return new WaitForSeconds(1.5f);
                        BU.CloseDamaged2();
                    }
                }
                break;
            case "Collapse":
                // Collapse costs 15 AP and uses hit modifier D (-10). A hit deals power damage
                // with base C (30) and holds the panel for 3 seconds.
                if (BAP.GetAP >= 15)
                {
                    BAP.GetAP -= 15;
                    BA.Animations(BS.NowSkill);
                    if (random > BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations2("AvoidLeft");
                        BAU.PlaySE("Hit1");
                        Debug.Log("回避した");
                        yield return new WaitForSeconds(1.5f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.5f);
                        BA.Animations2("Press");
                        BAU.PlaySE("Hit1");
                        BAU.PlaySE("Cheer");
                        BD.PowerAttack(aptitudeC);
                        BU.Damaged2();
                        yield return new WaitForSeconds(3.0f);
                        BU.CloseDamaged2();
                    }
                }
                break;
            case "Explosion":
                // Costs 19 AP. The effect object under Monster/Bitcoin/Bitcoin/Skill plays at
                // PlayerPosition2. GameObject.Find only returns active objects, so that path must
                // be active here.
                if (BAP.GetAP >= 19)
                {
                    BAP.GetAP -= 19;
                    GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.Find("Explosion").gameObject.SetActive(true);
                    GameObject player = BSM.Player;
                    BAU.PlaySE("Fire0");
                    BAU.PlaySE("Explosion0");
                    if (random > BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.7f);
                        // The twenty steps of -0.05 run within one frame with no yield between
                        // them, so the player jumps 1.0 unit along its own negative x at once.
                        // This happens on both a dodge and a hit.
                        for (int i = 0; i < 20; i++)
                        {
                            player.gameObject.transform.Translate(-0.05f, 0, 0);
                        }
                        BA.Animations("Hit");
                        BA.Animations2("AvoidLeft");
                        Debug.Log("回避した");
                        GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.Find("Explosion").gameObject.SetActive(false);
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeD))
                    {
                        yield return new WaitForSeconds(0.7f);
                        for (int i = 0; i < 20; i++)
                        {
                            player.gameObject.transform.Translate(-0.05f, 0, 0);
                        }
                        BA.Animations("Hit");
                        BA.Animations2("Hit");
                        BAU.PlaySE("Cheer");
                        // Wisdom damage with base B (40), unlike the power damage of SPINNER and
                        // Collapse.
                        BD.WisdomAttack(aptitudeB);
                        BU.Damaged2();
                        GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.Find("Explosion").gameObject.SetActive(false);
                        yield return new WaitForSeconds(1f);
                        BU.CloseDamaged2();
                    }

                    // Moves the effect object back to PlayerPosition. AttackCoroutine2 uses the
                    // pair the other way round: it plays the effect at PlayerPosition and returns
                    // the object to PlayerPosition2.
                    GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                }
                    break;
            case "PLASMA_SPINNER":
                // Costs 28 AP, the highest cost shown. transform.Find searches children of the
                // Monster object and also finds inactive ones, which GameObject.Find would not.
                // The skill object is placed at PlayerPosition and the explosion at
                // PlayerPosition2.
                if (BAP.GetAP >= 28)
                {
                    BAP.GetAP -= 28;
                    BA.Animations(BS.NowSkill);
                    GameObject skill = GameObject.Find("Monster").transform.Find("RIPPLE/Skill").gameObject;
                    GameObject plasma = skill.transform.Find("PLASMA").gameObject;
                    GameObject explosion = GameObject.Find("Monster").transform.Find("Skill/EXPLOSION").gameObject;
                    skill.transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                    explosion.transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    plasma.SetActive(true);
                    BAU.PlaySE("Fire0");
                    // The plasma is shown for 1.2 seconds before the hit test.
                    yield return new WaitForSeconds(1.2f);
                    if (random > BD.HitAccuracy(hitAptitudeC))
                    {
                        yield return new WaitForSeconds(0.2f);
                        BA.Animations2("AVOID_LEFT");
                        yield return new WaitForSeconds(0.7f);
                        // On a dodge only the plasma is switched off; the explosion object is
                        // never activated on this path.
                        plasma.SetActive(false);
                        yield return new WaitForSeconds(1.2f);
                        BAU.PlaySE("Booing");
                    }
                    else if (random <= BD.HitAccuracy(hitAptitudeC))
                    {
                        explosion.gameObject.SetActive(true);
                        BAU.PlaySE("Explosion0");
                        BA.Animations2("HIT");
                        BAU.PlaySE("Cheer");
                        // A hit deals wisdom damage with base A (50), the largest base used here.
                        BD.WisdomAttack(aptitudeA);
                        BU.Damaged2();
                        yield return new WaitForSeconds(0.7f);
                        explosion.SetActive(false);
                        plasma.SetActive(false);
                        yield return new WaitForSeconds(1f);
                        BU.CloseDamaged2();
                    }
                }
                break;
        }
        // Restores input and the flags set at the top. Every case reaches this point, because each
        // one ends with break after its waits.
        BB.ButtonAble();
        BAI.Anim = false;
        BAP.GetAPStop = false;
    }
    /// <summary>
    /// Counterpart of AttackCoroutine for NowSkill2 and GetAP2. It sets GetAP2Stop and disables the
    /// buttons at the start. At the end it clears Anim and GetAP2Stop, re-enables the buttons and
    /// zeroes GetRandomAttack and GetRandomMove.
    /// </summary>
    private IEnumerator AttackCoroutine2()
    {
            BB.ButtonDisabled();
            BAP.GetAP2Stop = true;
            BU = GameObject.Find("GameSystem").GetComponent<BattleUI>();
            BAU = GameObject.Find("GameSystem").GetComponent<BattleAudio>();
            BA = GameObject.Find("GameSystem").GetComponent<BattleAnimation>();
            BC = GameObject.Find("GameSystem").GetComponent<BattleCamera>();
            BSM = GameObject.Find("GameSystem").GetComponent<BattleSetMonster>();
            BD = GameObject.Find("GameSystem").GetComponent<BattleDamage>();
            // Several case labels here differ in casing from the RIPPLE_Skill names used by the
            // player path, for example "Glad". A switch on strings compares by exact case, so a
            // name reaches a case only when its spelling matches that label.
            switch (BS.NowSkill2)
            {
                case "Glad":
                    break;
                case "Sorrow":
                    break;
                case "SPINNER":
                    if (BAP.GetAP2 >= 17)
                    {
                        BAP.GetAP2 -= 17;
                        // Unlike the first coroutine, SPINNER here plays its sound at once, with
                        // no 0.4 second lead-in before the hit test.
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
                case "Collapse":
                    if (BAP.GetAP2 >= 15)
                    {
                        BAP.GetAP2 -= 15;
                        BA.Animations2(BS.NowSkill2);
                        if (random > BD.HitAccuracy2(hitAptitudeD))
                        {
                            yield return new WaitForSeconds(0.5f);
                            BA.Animations("AvoidLeft");
                            BAU.PlaySE("Hit1");
                            Debug.Log("回避した");
                            yield return new WaitForSeconds(1.5f);
                            BAU.PlaySE("Booing");
                        }
                        else if (random <= BD.HitAccuracy2(hitAptitudeD))
                        {
                            yield return new WaitForSeconds(0.5f);
                            BA.Animations("Press");
                            BAU.PlaySE("Hit1");
                            BAU.PlaySE("Cheer");
                            BD.PowerAttack2(aptitudeC);
                            BU.Damaged();
                            yield return new WaitForSeconds(3.0f);
                            BU.CloseDamaged();
                        }
                    }
                    break;
                case "Explosion":
                    if (BAP.GetAP2 >= 19)
                    {
                        BAP.GetAP2 -= 19;
                        // Positions are swapped from the first coroutine: the effect plays at
                        // PlayerPosition and is returned to PlayerPosition2 afterwards.
                        GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                        GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.Find("Explosion").gameObject.SetActive(true);
                        GameObject player = BSM.Player2;
                        BAU.PlaySE("Fire0");
                        BAU.PlaySE("Explosion0");
                        if (random > BD.HitAccuracy2(hitAptitudeD))
                        {
                            yield return new WaitForSeconds(0.7f);
                            // Twenty steps of +0.05 in one frame push Player2 1.0 unit along its
                            // own x, the opposite direction from the first coroutine.
                            for (int i = 0; i < 20; i++)
                            {
                            player.gameObject.transform.Translate(0.05f, 0, 0);
                            }
                            BA.Animations2("Hit");
                            BA.Animations("AvoidLeft");
                            Debug.Log("回避した");
                            GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.Find("Explosion").gameObject.SetActive(false);
                            yield return new WaitForSeconds(1f);
                            BAU.PlaySE("Booing");
                        }
                        else if (random <= BD.HitAccuracy2(hitAptitudeD))
                        {
                            yield return new WaitForSeconds(0.7f);
                            for (int i = 0; i < 20; i++)
                            {
                            player.gameObject.transform.Translate(0.05f, 0, 0);
                            }
                            BA.Animations2("Hit");
                            BA.Animations("Hit");
                            BAU.PlaySE("Cheer");
                            BD.WisdomAttack2(aptitudeB);
                            BU.Damaged();
                            GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.Find("Explosion").gameObject.SetActive(false);
                            yield return new WaitForSeconds(1.2f);
                            BU.CloseDamaged();
                        }
                    //位置戻す
                        GameObject.Find("Monster/Bitcoin/Bitcoin/Skill").transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                    }
                    break;
                case "PLASMA_SPINNER":
                    if (BAP.GetAP2 >= 28)
                    {
                        BAP.GetAP2 -= 28;
                        // GameObject.Find only returns active objects, so both Skill and Plasma
                        // must be active here. The children reached with transform.Find below may
                        // be inactive.
                        GameObject BitcoinSkill =GameObject.Find("Monster/Bitcoin/Bitcoin/Skill");
                        GameObject BitcoinPlasma = GameObject.Find("Monster/Bitcoin/Bitcoin/Skill/Plasma");
 
                        BitcoinSkill.transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y, BC.PlayerPosition2.z);
                        BitcoinPlasma.transform.Find("Explosion loop soft").transform.position = new Vector3(BC.PlayerPosition.x, BC.PlayerPosition.y, BC.PlayerPosition.z);
                        // Soul soft starts 2 units above PlayerPosition2, which is why
                        // plasmaDirection subtracts PlayerPosition2.y + 2.
                        BitcoinPlasma.transform.Find("Soul soft").transform.position = new Vector3(BC.PlayerPosition2.x, BC.PlayerPosition2.y+2, BC.PlayerPosition2.z); 
                        BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(true); 

                        // Vector from the start point to PlayerPosition. With PlayerPosition
                        // (0,0,0) and PlayerPosition2 (10,0,0), Soul soft starts at (10,2,0) and
                        // the vector is (-10,-2,0), so each of the 20 steps moves it (-0.5,-0.1,0)
                        // and it ends at (0,0,0).
                        Vector3 plasmaDirection = new Vector3(BC.PlayerPosition.x - BC.PlayerPosition2.x , BC.PlayerPosition.y - (BC.PlayerPosition2.y + 2) , BC.PlayerPosition.z - BC.PlayerPosition2.z);
                        BAU.PlaySE("Fire0");
                        yield return new WaitForSeconds(1.2f);
                        
                        // A 0.005 second wait is usually shorter than a frame, so each step takes
                        // about one frame. Translate with no Space argument moves along the
                        // object's own axes, so the path ends at PlayerPosition only when Soul
                        // soft is not rotated.
                        for (int i = 0; i < 20; i++)
                        {
                            BitcoinPlasma.transform.Find("Soul soft").gameObject.transform.Translate(plasmaDirection.x / 20, plasmaDirection.y/20, plasmaDirection.z/20);
                            yield return new WaitForSeconds(0.005f);
                        }

                        // Both outcomes show the explosion loop and play Explosion0. Only the hit
                        // branch calls WisdomAttack2 with base A (50) and opens the damage panel.
                        if (random > BD.HitAccuracy2(hitAptitudeC))
                        {
                            BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(true);
                            BAU.PlaySE("Explosion0");
                            BA.Animations("AvoidLeft");
                            Debug.Log("回避した");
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
                            BA.Animations("Hit");
                            BAU.PlaySE("Cheer");
                            BD.WisdomAttack2(aptitudeA);
                            BU.Damaged();
                            yield return new WaitForSeconds(0.7f);
                            BitcoinPlasma.transform.Find("Explosion loop soft").gameObject.SetActive(false);
                            BitcoinPlasma.transform.Find("Soul soft").gameObject.SetActive(false);
                            yield return new WaitForSeconds(1f);
                            BU.CloseDamaged();
                        }
                    }
                    break;
                // These four names are matched but do nothing beyond the shared setup and reset.
                case "AvoidLeft":
                    break;
                case "Hit":
                    break;
                case "Press":
                    break;
                case "KO":
                    break;
            }
        
        BAI.Anim = false;
        BAP.GetAP2Stop = false;
        BB.ButtonAble();
        // Only this coroutine zeroes these two values, after the AP flag is cleared and the
        // buttons are re-enabled.
        BAI.GetRandomAttack = 0;
        BAI.GetRandomMove = 0;
    }

}

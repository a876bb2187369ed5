/*
 * Keeps each side's skill for each range band (short, middle, long, out) and, every frame, copies
 * the pair for the current distance into the active skills. The bands are loaded from PlayerPrefs
 * in Awake, and Start wires the camera that reports distance and the three band toggles. Twelve
 * button handlers let the player pick a skill for slots 0–11, four per band. Each handler writes
 * its choice to the band field and to PlayerPrefs, then turns that band's toggle off. GetSkillList
 * fills the button labels using the same 12-slot layout.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleSkill : MonoBehaviour {
    [SerializeField]
    //各レンジのスキルを格納
    List<string> playerSkill = new List<string>();
    [SerializeField]
    List<string> playerSkill2 = new List<string>();

    [SerializeField] MyMonster MM;
    [SerializeField] EnemyMonster EM;
    [SerializeField] BattleCamera BC;

    /// <summary>
    /// Player skills per band, loaded in Awake and changed by the ChangeBattleSkill handlers. The
    /// fields with suffix 2 are the opponent's and are set only by GetMonsterSkill and their
    /// property setters.
    /// </summary>
    [SerializeField] string shortSkill;
    [SerializeField] string middleSkill;
    [SerializeField] string longSkill;
    [SerializeField] string outSkill;

    [SerializeField] string shortSkill2;
    [SerializeField] string middleSkill2;
    [SerializeField] string longSkill2;
    [SerializeField] string outSkill2;

    /// <summary>
    /// Active skill for each side, refreshed from the band fields by CheckSkill every frame.
    /// </summary>
    [SerializeField] string nowSkill;
    [SerializeField] string nowSkill2;

    [SerializeField] Text shortSkillList;
    [SerializeField] Text middleSkillList;
    [SerializeField] Text longSkillList;

    [SerializeField] string changeSkillName;

    /// <summary>
    /// Indices 0, 1 and 2 match Skill_Length SHORT, MIDDLE and LONG; OUT has no toggle.
    /// </summary>
    [SerializeField] Toggle[] changeSkillNameToggle = new Toggle[3];

    /// <summary>
    /// Cast to int for CloseChangeBattleSkill: SHORT is 0, MIDDLE 1, LONG 2 and OUT 3.
    /// </summary>
    public enum Skill_Length {
        SHORT,
        MIDDLE,
        LONG,
        OUT
    }

    /// <summary>
    /// BITCOINのスキル一覧
    /// </summary>
    public enum BITCOIN_Skill {
        PRESS,
        PLASMA_TACKLE,
        METEO_TACKLE,
        NONE,
        TACKLE,
        PLASMA,
        TERA_PRESS,
        FIRE_TACKLE,
        EXPLOSION,
        MEGA_PRESS,
        METEO,
        METEO_PRESS,
    }

    /// <summary>
    /// Skills are read in Awake so the band fields are filled before any Start or Update uses them.
    /// </summary>
    void Awake() {
        GetMonsterSkill();
    }

    /// <summary>
    /// BC must be set here before the first Update, because CheckSkill calls it every frame. Until
    /// a distance is first matched, both active skills start as the saved out-of-range skills.
    /// </summary>
    void Start() {
        MM = gameObject.GetComponent<MyMonster>();
        EM = gameObject.GetComponent<EnemyMonster>();
        BC = gameObject.GetComponent<BattleCamera>();
        nowSkill = PlayerPrefs.GetString(MyMonster.MonsterStatus.OUT_SKILL.ToString());
        nowSkill2 = PlayerPrefs.GetString(EnemyMonster.EnemyStatus.OUT_SKILL2.ToString());
        // The toggles are found by path through the Canvas transform, which also reaches inactive
        // children.
        changeSkillNameToggle[0] = GameObject.Find("Canvas").transform.Find("SkillButton/Short").GetComponent<Toggle>();
        changeSkillNameToggle[1] = GameObject.Find("Canvas").transform.Find("SkillButton/Middle").GetComponent<Toggle>();
        changeSkillNameToggle[2] = GameObject.Find("Canvas").transform.Find("SkillButton/Long").GetComponent<Toggle>();
    }

    void Update() {
        CheckSkill();
    }

    //選択しているモンスターのスキルをバトル中のスキルに反映
    public void GetMonsterSkill() {
        shortSkill = PlayerPrefs.GetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString());
        middleSkill = PlayerPrefs.GetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString());
        longSkill = PlayerPrefs.GetString(MyMonster.MonsterStatus.LONG_SKILL.ToString());
        outSkill = PlayerPrefs.GetString(MyMonster.MonsterStatus.OUT_SKILL.ToString());

        shortSkill2 = PlayerPrefs.GetString(EnemyMonster.EnemyStatus.SHORT_SKILL2.ToString());
        middleSkill2 = PlayerPrefs.GetString(EnemyMonster.EnemyStatus.MIDDLE_SKILL2.ToString());
        longSkill2 = PlayerPrefs.GetString(EnemyMonster.EnemyStatus.LONG_SKILL2.ToString());
        outSkill2 = PlayerPrefs.GetString(EnemyMonster.EnemyStatus.OUT_SKILL2.ToString());
    }

    //今の間合いのスキルを反映
    public void CheckSkill() {
        // A distance string outside the four cases leaves both active skills unchanged. Because
        // this runs every frame, a value written through NowSkill lasts only until the next frame
        // that reports a known distance.
        switch (BC.CheckDistance()) {
            case "short":
                nowSkill = shortSkill;
                nowSkill2 = shortSkill2;
                break;
            case "middle":
                nowSkill = middleSkill;
                nowSkill2 = middleSkill2;
                break;
            case "long":
                nowSkill = longSkill;
                nowSkill2 = longSkill2;
                break;
            case "out":
                nowSkill = outSkill;
                nowSkill2 = outSkill2;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Example: i = 5 falls in the middle group, so middleIndex is 1 and the label at
    /// SkillButton/Middle/SkillList/Skill1/Text gets MM.PlayerSkill[5]. MM.PlayerSkill needs at
    /// least 12 entries. Each label field ends up holding the last Text assigned to it.
    /// </summary>
    public void GetSkillList() {
        //0->3が近距離、4->7が中距離、8->11が遠距離
        for (int i = 0; i < 12; i++) {
            if (i >= 0 && i < 4) {
                shortSkillList = GameObject.Find("Canvas").transform.Find("SkillButton/Short/SkillList/Skill" + i + "/Text").GetComponent<Text>();
                shortSkillList.text = MM.PlayerSkill[i];
            } else if (i >= 4 && i < 8) {
                int middleIndex = i - 4;
                middleSkillList = GameObject.Find("Canvas").transform.Find("SkillButton/Middle/SkillList/Skill" + middleIndex + "/Text").GetComponent<Text>();
                middleSkillList.text = MM.PlayerSkill[i];
            } else if (i >= 8 && i < 12) {
                int longIndex = i - 8;
                longSkillList = GameObject.Find("Canvas").transform.Find("SkillButton/Long/SkillList/Skill" + longIndex + "/Text").GetComponent<Text>();
                longSkillList.text = MM.PlayerSkill[i];
            }
        }
    }

    /// <summary>
    /// Pattern shared by all twelve handlers. If the slot's entry in MM.PlayerSkill is not NONE, a
    /// BITCOIN monster gets this slot's enum skill. RIPPLE and any other name leave the band skill
    /// as it was, and that unchanged value is saved again. A NONE entry sets the band to NONE. The
    /// choice reaches the active skill only when CheckSkill next sees this band's distance.
    /// </summary>
    public void ChangeBattleSkill_0() {
        if (MM.PlayerSkill[0] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    shortSkill = BITCOIN_Skill.PRESS.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            shortSkill = "NONE";
        }
        // Saved under the same key GetMonsterSkill reads, so the choice is picked up on later
        // loads.
        PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(), shortSkill);
        // Turns off the short toggle.
        CloseChangeBattleSkill((int)Skill_Length.SHORT);
    }

    public void ChangeBattleSkill_1() {
        if (MM.PlayerSkill[1] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    shortSkill = BITCOIN_Skill.PLASMA_TACKLE.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            shortSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(), shortSkill);
        CloseChangeBattleSkill((int)Skill_Length.SHORT);
    }

    public void ChangeBattleSkill_2() {
        if (MM.PlayerSkill[2] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    shortSkill = BITCOIN_Skill.METEO_TACKLE.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            shortSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(), shortSkill);
        CloseChangeBattleSkill((int)Skill_Length.SHORT);
    }

    /// <summary>
    /// For BITCOIN this slot's enum member is NONE, so both paths store NONE.
    /// </summary>
    public void ChangeBattleSkill_3() {
        if (MM.PlayerSkill[3] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    shortSkill = BITCOIN_Skill.NONE.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            shortSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(), shortSkill);
        CloseChangeBattleSkill((int)Skill_Length.SHORT);
    }

    /// <summary>
    /// Slots 4–7 write the middle band and close the middle toggle.
    /// </summary>
    public void ChangeBattleSkill_4() {
        if (MM.PlayerSkill[4] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    middleSkill = BITCOIN_Skill.TACKLE.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            middleSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(), middleSkill);
        CloseChangeBattleSkill((int)Skill_Length.MIDDLE);
    }

    public void ChangeBattleSkill_5() {
        if (MM.PlayerSkill[5] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    middleSkill = BITCOIN_Skill.PLASMA.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            middleSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(), middleSkill);
        CloseChangeBattleSkill((int)Skill_Length.MIDDLE);
    }

    public void ChangeBattleSkill_6() {
        if (MM.PlayerSkill[6] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    middleSkill = BITCOIN_Skill.TERA_PRESS.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            middleSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(), middleSkill);
        CloseChangeBattleSkill((int)Skill_Length.MIDDLE);
    }

    public void ChangeBattleSkill_7() {
        if (MM.PlayerSkill[7] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    middleSkill = BITCOIN_Skill.FIRE_TACKLE.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            middleSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(), middleSkill);
        CloseChangeBattleSkill((int)Skill_Length.MIDDLE);
    }

    /// <summary>
    /// Slots 8–11 write the long band and close the long toggle.
    /// </summary>
    public void ChangeBattleSkill_8() {
        if (MM.PlayerSkill[8] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    longSkill = BITCOIN_Skill.EXPLOSION.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            longSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(), longSkill);
        CloseChangeBattleSkill((int)Skill_Length.LONG);
    }

    public void ChangeBattleSkill_9() {
        if (MM.PlayerSkill[9] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    longSkill = BITCOIN_Skill.MEGA_PRESS.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            longSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(), longSkill);
        CloseChangeBattleSkill((int)Skill_Length.LONG);
    }

    public void ChangeBattleSkill_10() {
        if (MM.PlayerSkill[10] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    longSkill = BITCOIN_Skill.METEO.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            longSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(), longSkill);
        CloseChangeBattleSkill((int)Skill_Length.LONG);
    }

    public void ChangeBattleSkill_11() {
        if (MM.PlayerSkill[11] != "NONE") {
            switch (MM.MonsterName) {
                case "BITCOIN":
                    longSkill = BITCOIN_Skill.METEO_PRESS.ToString();
                    break;

                case "RIPPLE":
                    break;

                default:
                    break;
            }
        } else {
            longSkill = "NONE";
        }
        PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(), longSkill);
        CloseChangeBattleSkill((int)Skill_Length.LONG);
    }

    /// <summary>
    /// OUT and any other value fall to the default case and change no toggle.
    /// </summary>
    public void CloseChangeBattleSkill(int skillLength) {
        switch (skillLength) {
            case (int)Skill_Length.SHORT:
                changeSkillNameToggle[0].isOn = false;
                break;

            case (int)Skill_Length.MIDDLE:
                changeSkillNameToggle[1].isOn = false;
                break;

            case (int)Skill_Length.LONG:
                changeSkillNameToggle[2].isOn = false;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// The list instance itself is returned, so a caller can change its contents.
    /// </summary>
    public List<string> PlayerSkill {
        get {
            return playerSkill;
        }
    }

    /// <summary>
    /// These setters ignore an empty string, so it cannot clear a skill. null is not equal to
    /// string.Empty, so a null value is stored.
    /// </summary>
    public string NowSkill {
        get {
            return nowSkill;
        }
        set {
            if (value != string.Empty) {
                nowSkill = value;
            }
        }
    }

    public string NowSkill2 {
        get {
            return nowSkill2;
        }
        set {
            if (value != string.Empty) {
                nowSkill2 = value;
            }
        }
    }

    /// <summary>
    /// Same empty-string guard as NowSkill. The band fields set here are the ones CheckSkill copies
    /// from on its next run.
    /// </summary>
    public string ShortSkill {
        get {
            return shortSkill;
        }
        set {
            if (value != string.Empty) {
                shortSkill = value;
            }
        }
    }

    public string ShortSkill2 {
        get {
            return shortSkill2;
        }
        set {
            if (value != string.Empty) {
                shortSkill2 = value;
            }
        }
    }

    public string MiddleSkill {
        get {
            return middleSkill;
        }
        set {
            if (value != string.Empty) {
                middleSkill = value;
            }
        }
    }

    public string MiddleSkill2 {
        get {
            return middleSkill2;
        }
        set {
            if (value != string.Empty) {
                middleSkill2 = value;
            }
        }
    }

    public string LongSkill {
        get {
            return longSkill;
        }
        set {
            if (value != string.Empty) {
                longSkill = value;
            }
        }
    }

    public string LongSkill2 {
        get {
            return longSkill2;
        }
        set {
            if (value != string.Empty) {
                longSkill2 = value;
            }
        }
    }
}

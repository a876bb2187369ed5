/*
 * Unlocks skills for the component's GameObject. Each public Unlock method first calls
 * SetNewSkill, which saves that skill's enum number, name and a range label under three fixed
 * PlayerPrefs keys. It then passes a number of values to the UnlockSkill method of a sibling
 * UnlockMonsterSkill component that Start fetches: a display name with damage and hit grades, a
 * range choice, attack and wisdom values, a required experience, and two prerequisite slots. A
 * filled slot holds an earlier skill's name, an int read from PlayerPrefs, and 5 or 10. An unused
 * slot holds an empty string and zeros. Start must have run before any Unlock method is called.
 */
using UnityEngine;


public class BitcoinSkill : MonoBehaviour
{
    public enum GemImage
    {
        RED,
        GREEN,
        BLUE
    }

    public enum MoneyImage
    {
        MONEY,
        GOLD
    }

    /// <summary>
    /// Member order fixes each skill's integer: PRESS 0, PLASMA_TACKLE 1, METEO_TACKLE 2, NONE 3,
    /// TACKLE 4, and so on up to METEO_PRESS 11. SetNewSkill stores these integers, and the
    /// prerequisite key suffixes below repeat them as literals. Inserting or reordering members
    /// therefore shifts the stored numbers and breaks that match.
    /// </summary>
    public enum BITCOIN_Skill
    {
        PRESS,              // プレス
        PLASMA_TACKLE,      // プラズマタックル
        METEO_TACKLE,       // メテオタックル
        NONE,               // なし

        TACKLE,             // タックル
        PLASMA,             // プラズマ
        TERA_PRESS,         // テラプレス
        FIRE_TACKLE,        // ファイアタックル
        EXPLOSION,          // ばくはつ
        MEGA_PRESS,         // メガプレス
        METEO,              // メテオ
        METEO_PRESS         // メテオプレス
    }
    
    // BitcoinContrller---------------------------------------------------
    [SerializeField] UnlockMonsterSkill UMS;    
    /// <summary>
    /// Start resets these three fields. SetNewSkill's parameters have the same names and shadow
    /// them, so the values it writes to PlayerPrefs never pass through these fields.
    /// </summary>
    [SerializeField] int skillNumber;            // スキル番号
    [SerializeField] string skillName;           // スキル名
    [SerializeField] string skillLength;         // 射程距離

    void Start() 
    {
        // GetComponent replaces any reference assigned in the Inspector. If the GameObject has no
        // UnlockMonsterSkill, UMS becomes null and every Unlock method fails at its UnlockSkill
        // call.
        UMS = GetComponent<UnlockMonsterSkill>();

        skillNumber = 0;
        skillName = string.Empty;
        skillLength = string.Empty;
    }

    void Update() 
    {
        
    }

    /// <summary>
    /// PRESS has no prerequisite, but it needs 1000 experience, unlike TACKLE and EXPLOSION, which
    /// need none.
    /// </summary>
    public void UnlockPRESS()
    {
        // スキル名設定
        SetNewSkill ((int)BITCOIN_Skill.PRESS, BITCOIN_Skill.PRESS.ToString(), "short");

        UMS.UnlockSkill (
            (BITCOIN_Skill.PRESS).ToString() + " (ダメージ：C、命中率：D)",  // スキル名
            0,          // 射程選択
            10,         // 攻撃ステータス
            0,          // 知力ステータス
            1000,       // 必要経験値
            string.Empty,0,0,string.Empty,0,0); 
    }

    public void UnlockMEGA_PRESS()
    {
        SetNewSkill ((int)BITCOIN_Skill.MEGA_PRESS, BITCOIN_Skill.MEGA_PRESS.ToString(), "long");

        // The key suffix "0" is PRESS's enum number, so this reads "PLAYER_SKILL_USE_NUMBER0".
        // GetInt returns 0 if that key was never written. The value is read at call time, not
        // cached.
        UMS.UnlockSkill (
            (BITCOIN_Skill.MEGA_PRESS).ToString() + " (ダメージ：A、命中率：C)",  // スキル名
            0,          // 射程選択
            30,         // 攻撃ステータス
            0,          // 知力ステータス
            2000,       // 必要経験値
            (BITCOIN_Skill.PRESS).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "0"),5,
            string.Empty,0,0);
    }

    public void UnlockTERA_PRESS()
    {
        SetNewSkill ((int)BITCOIN_Skill.TERA_PRESS, BITCOIN_Skill.TERA_PRESS.ToString(), "middle");

        // The suffix "9" is MEGA_PRESS. Along the chain PRESS, MEGA_PRESS, TERA_PRESS, the
        // required experience rises 1000, 2000, 3000, and the final number rises from 5 to 10.
        UMS.UnlockSkill (
            (BITCOIN_Skill.TERA_PRESS).ToString() + " (ダメージ：S、命中率：C)",  // スキル名
            0,          // 射程選択
            80,         // 攻撃ステータス
            0,          // 知力ステータス
            3000,       // 必要経験値
            (BITCOIN_Skill.MEGA_PRESS).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "9"),10,
            string.Empty,0,0);
    }

    public void UnlockTACKLE()
    {
        SetNewSkill ((int)BITCOIN_Skill.TACKLE, BITCOIN_Skill.TACKLE.ToString(), "middle");

        // TACKLE is a base skill: all five stat arguments are zero and both prerequisite slots are
        // empty.
        UMS.UnlockSkill (
            (BITCOIN_Skill.TACKLE).ToString() + " (ダメージ：D、命中率：C)",    // スキル名
            0,      // 射程選択
            0,      // 攻撃ステータス
            0,      // 知力ステータス
            0,      // 必要経験値
            string.Empty,0,0,string.Empty,0,0); 
    }

    public void UnlockFIRE_TACKLE()
    {
        SetNewSkill ((int)BITCOIN_Skill.FIRE_TACKLE, BITCOIN_Skill.FIRE_TACKLE.ToString(), "middle");

        // This skill has two prerequisites, TACKLE (suffix "4") and EXPLOSION (suffix "8").
        UMS.UnlockSkill (
            (BITCOIN_Skill.FIRE_TACKLE).ToString() + " (ダメージ：B、命中率：B)",    // スキル名
            0,      // 射程選択
            50,     // 攻撃ステータス
            0,      // 知力ステータス
            2000,   // 必要経験値
            (BITCOIN_Skill.TACKLE).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "4"),5,
            (BITCOIN_Skill.EXPLOSION).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "8"),5);
    }

    public void UnlockPLASMA_TACKLE()
    {
        // The label saved by SetNewSkill and the range-selection argument below are set
        // independently; here they are "short" and 1.
        SetNewSkill ((int)BITCOIN_Skill.PLASMA_TACKLE, BITCOIN_Skill.PLASMA_TACKLE.ToString(), "short");

        UMS.UnlockSkill (
            (BITCOIN_Skill.PLASMA_TACKLE).ToString() + " (ダメージ：B、命中率：B)",  // スキル名
            1,          // 射程選択
            50,         // 攻撃ステータス
            0,          // 知力ステータス
            2000,       // 必要経験値
            (BITCOIN_Skill.TACKLE).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "4"),5,
            (BITCOIN_Skill.PLASMA).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "5"),5);
    }

    public void UnlockEXPLOSION()
    {
        SetNewSkill ((int)BITCOIN_Skill.EXPLOSION, BITCOIN_Skill.EXPLOSION.ToString(), "long");

        UMS.UnlockSkill (
            (BITCOIN_Skill.EXPLOSION).ToString() + " (ダメージ：B、命中率：D)",  // スキル名[BITCOIN]
            1,      // 射程選択[遠]
            0,      // 攻撃ステータス
            0,      // 知力ステータス
            0,      // 必要経験値
            string.Empty,0,0,string.Empty,0,0);
    }

    public void UnlockPLASMA()
    {
        SetNewSkill ((int)BITCOIN_Skill.PLASMA, BITCOIN_Skill.PLASMA.ToString(), "middle");

        // PLASMA depends only on EXPLOSION (suffix "8"), and its second slot is empty.
        UMS.UnlockSkill (
            (BITCOIN_Skill.PLASMA).ToString() + " (ダメージ：B、命中率：C)",    // スキル名
            1,      // 射程選択
            30,     // 攻撃ステータス
            0,      // 知力ステータス
            1000,   // 必要経験値
            (BITCOIN_Skill.EXPLOSION).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "8"),5,
            string.Empty,0,0);
    }

    public void UnlockMETEO()
    {
        SetNewSkill ((int)BITCOIN_Skill.METEO, BITCOIN_Skill.METEO.ToString(), "long");

        // The suffix "5" is PLASMA. METEO passes 10 rather than 5 as the final number.
        UMS.UnlockSkill (
            (BITCOIN_Skill.METEO).ToString() + " (ダメージ：S、命中率：B)",  // スキル名
            1,          // 射程選択[遠]
            80,         // 攻撃ステータス
            0,          // 知力ステータス
            5000,       // 必要経験値
            (BITCOIN_Skill.PLASMA).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "5"),10,
            string.Empty,0,0);
    }

    public void UnlockMETEO_PRESS()
    {
        SetNewSkill ((int)BITCOIN_Skill.METEO_PRESS, BITCOIN_Skill.METEO_PRESS.ToString(), "long");

        // The suffixes "10" and "6" name METEO and TERA_PRESS. Concatenation builds the key
        // "PLAYER_SKILL_USE_NUMBER10", so two-digit enum numbers need no padding.
        UMS.UnlockSkill (
            (BITCOIN_Skill.METEO_PRESS).ToString() + " (ダメージ：S、命中率：A)",  // スキル名
            1,      // 射程選択[遠]
            100,    // 攻撃ステータス
            0,      // 知力ステータス
            5000,   // 必要経験値
            (BITCOIN_Skill.METEO).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "10"),10,
            (BITCOIN_Skill.TERA_PRESS).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "6"),10);
    }

    public void UnlockMETEO_TACKLE()
    {
        SetNewSkill ((int)BITCOIN_Skill.METEO_TACKLE, BITCOIN_Skill.METEO_TACKLE.ToString(), "short");

        // This pairs METEO ("10") with FIRE_TACKLE ("7"), with the same 5000 experience and 100
        // attack as METEO_PRESS.
        UMS.UnlockSkill (
            (BITCOIN_Skill.METEO_TACKLE).ToString() + " (ダメージ：S、命中率：S)",  // スキル名
            0,      // 射程選択[近]
            100,    // 攻撃ステータス
            0,      // 知力ステータス
            5000,   // 必要経験値
            (BITCOIN_Skill.METEO).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "10"),10,
            (BITCOIN_Skill.FIRE_TACKLE).ToString(),PlayerPrefs.GetInt((MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER).ToString() + "7"),10);
    }

    //-------------------------------------------------------------------

    public void SetNewSkill(int skillNumber, string skillName, string skillLength)
    {
        // All three values are stored as strings, including the number, so a reader must use
        // GetString and parse getSkillNumber. Each call overwrites the previous call's entries, so
        // only the latest unlock remains.
        PlayerPrefs.SetString("getSkillNumber", skillNumber.ToString());    // スキル番号設定
        PlayerPrefs.SetString("getSkillName", skillName);                   // スキル名設定
        PlayerPrefs.SetString("getSkillLength", skillLength);               // 射程距離
    }


}

/*
 * Loads fixed stat blocks for a BITCOIN enemy into PlayerPrefs. There are rank methods E through
 * S, plus KAREN variants of C and S. Each writes the same set of keys: name and nickname strings,
 * integer battle stats and age, four skill-slot strings, and float growth and move speeds. Keys
 * are enum member names turned into strings, so every call overwrites the last one and only the
 * most recently loaded rank remains stored. EnemyStatus keys these methods never write keep
 * whatever earlier value they had. Nothing in this file reads the values back.
 */
using UnityEngine;

public class EnemyBitcoin : MonoBehaviour
{
    /// <summary>
    /// This enum has the same member names and order as BitcoinSkill.BITCOIN_Skill. The rank
    /// methods store members by name through ToString, so the saved skill strings are names such as
    /// "PRESS" or "METEO_TACKLE", and renaming a member changes what is saved.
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

    /// <summary>
    /// Member names are used directly as PlayerPrefs keys through ToString, so LIFE2 is stored
    /// under the key "LIFE2". Renaming a member moves its value to a new key. The rank methods
    /// write only the name, the nickname, the six battle stats, AGE2, AP_SPEED2 and MOVE_SPEED2.
    /// </summary>
    private enum EnemyStatus
        {
            MONSTER_NAME2,          // モンスター名

            NICKNAME2,              // ニックネーム
            LIFE2,                  // たいりょく
            POWER2,                 // こうげき
            WISDOM2,                // ちから
            HIT2,                   // めいちゅう
            AVOIDANCE2,             // かいひ
            ROBUSTNESS2,            // かたさ

            AGE2,                   // ねんれい
            TRUE_AGE2,              // としだまのよえい
            MOVE_SPEED2,            // いどうそくど
            AP_SPEED2,              // せいちょうそくど

            LIFESPAN2,              // けいかんねんすう
            FATIGUE2,               // つかれ
            STRESS2,                // ストレス

            LIFE_GC_APTITUDE2,      // たいりょくせいちょうかんせい
            POWER_GC_APTITUDE2,     // こうげきせいちょうかんせい
            WISDOM_GC_APTITUDE2,    // ちからせいちょうかんせい
            HIT_GC_APTITUDE2,       // めいちゅうせいちょうかんせい
            AVOIDANCE_GC_APTITUDE2, // かいひせいちょうかんせい
            ROBUSTNESS_GC_APTITUDE2 // かたさせいちょうかんせい

        }


        /// <summary>
        /// Each member comment gives a percentage, but the rank methods below write fixed absolute
        /// numbers rather than computing them. For instance, LIFE2 is 120 at E and 820 at S.
        /// </summary>
        public enum Enemy_Status
        {
            S_RANK_STATUS,          // [S] 1000%ステータス
            A_RANK_STATUS,          // [A] 750%ステータス
            B_RANK_STATUS,          // [B] 500%ステータス
            C_RANK_STATUS,          // [C] 250%ステータス
            D_RANK_STATUS,          // [D] 125%ステータス
            E_RANK_STATUS,          // [E] 50%ステータス

            C_RANK_KAREN_STATUS     // [C]カレン用ステータス
        }


    
    /// <summary>
    /// Start and Update are empty, so stats change only when a rank method is called explicitly.
    /// </summary>
    void Start()
    {

    }
    
    void Update()
    {
        
    }



    // [E]ステータス
    public void E_Rank_Status()
    {
        // Every rank method writes the same name, "BITCOIN". Only NICKNAME2 tells the ranks apart,
        // as "E_Bitcoin" does here.
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "E_Bitcoin");       // ニックネーム
        // Battle stats are stored with SetInt, so readers need GetInt for these keys. E is the
        // weakest block, with LIFE2 at 120, against 160 at D and 820 at S.
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 120);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 85);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 60);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 75);                       // めいちゅう
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 60);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 100);               // かたさ

        // AGE2 is 1 at every rank, including both KAREN variants.
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        // Skill slot keys come from EnemyMonster.EnemyStatus rather than this class's enum, so
        // they are shared with other enemy types.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.PRESS).ToString ());        // スキル(近)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.TACKLE).ToString ());     // スキル(中)
        // NONE marks an empty slot. At rank E the long and special slots are both empty, which
        // leaves PRESS and TACKLE.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());         // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());         // スキル(必殺)
    
        // The two speeds are the only float keys and must be read with GetFloat. From E to S,
        // growth speed goes 1.2, 1.4, 1.8, 2.0, 2.2, 2.5, and move speed goes 2.5, 2.8, 2.8, 3.0,
        // 3.5, 4.0.
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 1.2f);              // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 2.5f);           // いどうそくど
    }

    // [D]ステータス
    public void D_Rank_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "D_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 160);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 110);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 80);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 110);                       // めいちゅう
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 75);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 130);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.PRESS).ToString ());    // スキル(近)
        // D keeps PRESS, replaces TACKLE with FIRE_TACKLE, and fills the long slot with EXPLOSION
        // for the first time.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.FIRE_TACKLE).ToString ()); // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.EXPLOSION).ToString ());     // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());         // スキル(必殺)
    
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 1.4f);              // せいちょうそくど
        // Move speed is 2.8 here and at rank C; only growth speed changes between the two ranks.
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 2.8f);           // いどうそくど
    }

    // [C]ステータス
    public void C_Rank_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "C_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 220);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 130);                     // こうげき
        // WISDOM2 jumps from 80 at D to 220 here, above POWER2's 130. C is the first rank where
        // wisdom exceeds power, and that holds through A.
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 220);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 130);                       // めいちゅう
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 110);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 180);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.PRESS).ToString ());    // スキル(近)
        // C keeps D's short and long skills and swaps the middle slot to PLASMA.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.PLASMA).ToString ());     // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.EXPLOSION).ToString ());     // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());         // スキル(必殺)
    
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 1.8f);              // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 2.8f);           // いどうそくど
    }

    // [B]ステータス
    public void B_Rank_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "B_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 420);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 280);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 300);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 270);                       // めいちゅう
        // AVOIDANCE2 stays at 110, the same as rank C, while LIFE2 rises from 220 to 420 and
        // POWER2 from 130 to 280.
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 110);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 320);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        // B is the first rank whose short slot holds something other than PRESS. Its long slot
        // moves from EXPLOSION to MEGA_PRESS.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.PLASMA_TACKLE).ToString ());   // スキル(近)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.PLASMA).ToString ());       // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.MEGA_PRESS).ToString ());     // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());           // スキル(必殺)
    
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 2.0f);                // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 3.0f);             // いどうそくど
    }

    // [A]ステータス
    public void A_Rank_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "A_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 550);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 360);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 380);                    // ちから
        // HIT2 is 230, lower than the 270 written at rank B, while every other battle stat rises
        // from B to A.
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 230);                       // めいちゅう
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 130);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 350);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.PLASMA_TACKLE).ToString ());     // スキル(近)
        // A moves the middle slot to TERA_PRESS and the long slot to METEO, keeping PLASMA_TACKLE
        // as the short skill.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.TERA_PRESS).ToString ());     // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.METEO).ToString ());          // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());           // スキル(必殺)
    
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 2.2f);                // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 3.5f);             // いどうそくど
    }

    // [S]ステータス
    public void S_Rank_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "S_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 820);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 525);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 400);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 320);                       // めいちゅう
        // AVOIDANCE2 of 400 is more than three times rank A's 130. It equals WISDOM2, and only
        // POWER2 and LIFE2 are higher at this rank.
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 400);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 420);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        // S fills the short, middle and long slots with METEO_TACKLE, TERA_PRESS and METEO_PRESS.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.METEO_TACKLE).ToString ());   // スキル(近)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.TERA_PRESS).ToString ());     // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.METEO_PRESS).ToString ());      // スキル(遠)
        // The special slot is NONE in every rank method in this file.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());           // スキル(必殺)
    
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 2.5f);              // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 4.0f);           // いどうそくど
    }

    // [C]カレン用ステータス
    public void C_Rank_KAREN_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        // Stats and skills match C_Rank_Status exactly. Only the nickname "KAREN_C_Bitcoin"
        // differs, along with the speeds below.
        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "KAREN_C_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 220);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 130);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 220);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 130);                       // めいちゅう
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 110);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 180);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.PRESS).ToString ());    // スキル(近)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.PLASMA).ToString ());     // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.EXPLOSION).ToString ());     // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());         // スキル(必殺)
    
        // These speeds, 2.5 and 4.0, are rank S's values rather than C's 1.8 and 2.8.
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 2.5f);              // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 4.0f);           // いどうそくど
    }

    // [S]カレン用ステータス
    public void S_Rank_KAREN_Status()
    {
        PlayerPrefs.SetString ((EnemyBitcoin.EnemyStatus.MONSTER_NAME2).ToString (), "BITCOIN");         // モンスター名

        // Skills and speeds match S_Rank_Status, but the stats differ. LIFE2 720 and POWER2 480
        // are lower than S's 820 and 525, while WISDOM2 420 and ROBUSTNESS2 520 are higher than
        // S's 400 and 420.
        PlayerPrefs.SetString((EnemyBitcoin.EnemyStatus.NICKNAME2).ToString (), "KAREN_S_Bitcoin");       // ニックネーム
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.LIFE2).ToString (), 720);                      // たいりょく
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.POWER2).ToString (), 480);                     // こうげき
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.WISDOM2).ToString (), 420);                    // ちから
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.HIT2).ToString (), 320);                       // めいちゅう
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AVOIDANCE2).ToString (), 400);                 // かいひ
        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.ROBUSTNESS2).ToString (), 520);               // かたさ

        PlayerPrefs.SetInt ((EnemyBitcoin.EnemyStatus.AGE2).ToString (), 1);                        // ねんれい

        // This uses the same skill set as S_Rank_Status, so the two S blocks differ only in
        // nickname and battle stats.
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.SHORT_SKILL2).ToString (), (BITCOIN_Skill.METEO_TACKLE).ToString ());   // スキル(近)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.MIDDLE_SKILL2).ToString (), (BITCOIN_Skill.TERA_PRESS).ToString ());     // スキル(中)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.LONG_SKILL2).ToString (), (BITCOIN_Skill.METEO_PRESS).ToString ());      // スキル(遠)
        PlayerPrefs.SetString ((EnemyMonster.EnemyStatus.OUT_SKILL2).ToString (), (BITCOIN_Skill.NONE).ToString ());           // スキル(必殺)
    
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.AP_SPEED2).ToString (), 2.5f);              // せいちょうそくど
        PlayerPrefs.SetFloat ((EnemyBitcoin.EnemyStatus.MOVE_SPEED2).ToString (), 4.0f);           // いどうそくど
    }

}

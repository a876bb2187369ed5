/*
 * Holds an opponent monster's stats and skills, loaded from PlayerPrefs, and exposes them through
 * guarded properties. Awake calls GetStatus2, which reads each stat under the name of an
 * EnemyStatus member and then calls GetSkill2 for the skill strings. Because this happens in
 * Awake, the values are in place before other scripts' Start runs. Setters change only the
 * in-memory fields; nothing here writes back to PlayerPrefs.
 */
using UnityEngine;

public class EnemyMonster : MonoBehaviour
{
    // モンスターステータス
    public enum EnemyStatus
    {
        /// <summary>
        /// Member names become the PlayerPrefs keys through ToString, so LIFE2 is read from the key
        /// "LIFE2". Renaming a member stops its saved data from loading, while the enum order
        /// itself does not matter.
        /// </summary>
        MONSTER_NAME2,
        NICKNAME2,
        LIFE2,
        POWER2,
        WISDOM2,
        HIT2,
        AVOIDANCE2,
        ROBUSTNESS2,
        AGE2,
        TRUE_AGE2,
        MOVE_SPEED2,
        AP_SPEED2,
        LIFESPAN2,
        FATIGUE2,
        STRESS2,
        LIFE_GC_APTITUDE2,
        POWER_GC_APTITUDE2,
        WISDOM_GC_APTITUDE2,
        HIT_GC_APTITUDE2,
        AVOIDANCE_GC_APTITUDE2,
        ROBUSTNESS_GC_APTITUDE2,
        SHORT_SKILL2,
        MIDDLE_SKILL2,
        LONG_SKILL2,
        OUT_SKILL2,
        PLAYER_SKILL2
    };

    // ----モンスターステータス----
    [SerializeField] private string monsterName2;     // 個体名
    [SerializeField] private string nickname2;        // ニックネーム
    [SerializeField] private int life2;               // 体力
    [SerializeField] private int power2;              // 腕力
    [SerializeField] private int wisdom2;             // 知力
    [SerializeField] private int hit2;                // 攻撃力
    [SerializeField] private int avoidance2;          // 回避力
    [SerializeField] private int robustness2;          // 頑丈さ
    [SerializeField] private int age2;                // 精神年齢
    [SerializeField] private int trueAge2;             // 実年齢
    [SerializeField] private float moveSpeed2;        // 動き速さ
    [SerializeField] private float APSpeed2;          // 行動速さ
    [SerializeField] private int lifespan2;            // 寿命
    /// <summary>
    /// GetStatus2 does not read the birth year and month, so they keep their inspector values until
    /// Year2 or Month2 sets them.
    /// </summary>
    [SerializeField] private int year2;                // 生まれた年
    [SerializeField] private int month2;               // 生まれた月

    [SerializeField] private string shortSkill2;      // 短いスキル
    [SerializeField] private string middleSkill2;     // 中距離スキル
    [SerializeField] private string longSkill2;       // 遠いスキル
    [SerializeField] private string outSkill2;        // 習得済スキル
    /// <summary>
    /// Has 12 slots to match the indices 0 to 11 that GetSkill2 fills.
    /// </summary>
    [SerializeField] private string[] playerSkill2 = new string[12];   // 習得済スキル
                                                                      // ---------------------------


    /// <summary>
    /// 初期化
    /// </summary>
    void Awake()
    {
        // Loading in Awake rather than Start lets components that read these properties in their
        // own Start see loaded values.
        GetStatus2();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// モンスターステータスを取得する処理
    /// </summary>
    public void GetStatus2()
    {
        monsterName2 = PlayerPrefs.GetString(EnemyStatus.MONSTER_NAME2.ToString());
        nickname2 = PlayerPrefs.GetString(EnemyStatus.NICKNAME2.ToString());
        // Keys that were never saved read as 0 for ints, 0.0 for floats and an empty string for
        // strings, with no error.
        life2 = PlayerPrefs.GetInt(EnemyStatus.LIFE2.ToString());
        power2 = PlayerPrefs.GetInt(EnemyStatus.POWER2.ToString());
        wisdom2 = PlayerPrefs.GetInt(EnemyStatus.WISDOM2.ToString());
        hit2 = PlayerPrefs.GetInt(EnemyStatus.HIT2.ToString());
        avoidance2 = PlayerPrefs.GetInt(EnemyStatus.AVOIDANCE2.ToString());
        robustness2 = PlayerPrefs.GetInt(EnemyStatus.ROBUSTNESS2.ToString());
        age2 = PlayerPrefs.GetInt(EnemyStatus.AGE2.ToString());
        trueAge2 = PlayerPrefs.GetInt(EnemyStatus.TRUE_AGE2.ToString());
        moveSpeed2 = PlayerPrefs.GetFloat(EnemyStatus.MOVE_SPEED2.ToString());
        APSpeed2 = PlayerPrefs.GetFloat(EnemyStatus.AP_SPEED2.ToString());
        lifespan2 = PlayerPrefs.GetInt(EnemyStatus.LIFESPAN2.ToString());

        // Skills load as part of every status load, after the numeric stats.
        GetSkill2();
    }

    /// <summary>
    /// 敵モンスターのスキルを取得
    /// </summary>
    public void GetSkill2()
    {
        shortSkill2 = PlayerPrefs.GetString(EnemyStatus.SHORT_SKILL2.ToString());
        middleSkill2 = PlayerPrefs.GetString(EnemyStatus.MIDDLE_SKILL2.ToString());
        longSkill2 = PlayerPrefs.GetString(EnemyStatus.LONG_SKILL2.ToString());
        outSkill2 = PlayerPrefs.GetString(EnemyStatus.OUT_SKILL2.ToString());
        // Each slot's key is the enum name plus a literal bracket suffix, so slot 3 reads
        // "PLAYER_SKILL2[3]". The array must hold at least 12 elements, or the later writes throw
        // IndexOutOfRangeException.
        playerSkill2[0] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[0]");
        playerSkill2[1] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[1]");
        playerSkill2[2] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[2]");
        playerSkill2[3] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[3]");
        playerSkill2[4] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[4]");
        playerSkill2[5] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[5]");
        playerSkill2[6] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[6]");
        playerSkill2[7] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[7]");
        playerSkill2[8] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[8]");
        playerSkill2[9] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[9]");
        playerSkill2[10] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[10]");
        playerSkill2[11] = PlayerPrefs.GetString(EnemyStatus.PLAYER_SKILL2.ToString() + "[11]");
    }

    // ------------------Get・Set------------------

    public string MonsterName2
    {
        get { return monsterName2; }
        set
        {
            // An empty string is ignored and the old name is kept. Null is not equal to
            // string.Empty, so null is stored.
            if (value != string.Empty)
            {
                monsterName2 = value;
            }
        }
    }

    public string Nickname2
    {
        get { return nickname2; }
        set
        {
            if (value != string.Empty)
            {
                nickname2 = value;
            }
        }
    }

    public int Life2
    {
        get { return life2; }
        set
        {
            // Life is the only stat with no guard, so zero and negative values are stored.
            life2 = value;
        }
    }

    public int Power2
    {
        get { return power2; }
        set
        {
            // Only zero is rejected, so negative values pass. Wisdom2, Hit2, Avoidance2 and
            // Robustness2 follow the same rule.
            if (value != 0)
            {
                power2 = value;
            }
        }
    }

    public int Wisdom2
    {
        get { return wisdom2; }
        set
        {
            if (value != 0)
            {
                wisdom2 = value;
            }
        }
    }
    public int Hit2
    {
        get { return hit2; }
        set
        {
            if (value != 0)
            {
                hit2 = value;
            }
        }
    }

    public int Avoidance2
    {
        get { return avoidance2; }
        set
        {
            if (value != 0)
            {
                avoidance2 = value;
            }
        }
    }

    public int Robustness2
    {
        get { return robustness2; }
        set
        {
            if (value != 0)
            {
                robustness2 = value;
            }
        }
    }

    public int Age2
    {
        get { return age2; }
        set
        {
            // Negative values are ignored and zero is accepted. TrueAge2, MoveSpeed2, GetAPSpeed2,
            // Lifespan2, Year2 and Month2 share this rule.
            if (value >= 0)
            {
                age2 = value;
            }
        }
    }

    public int TrueAge2
    {
        get { return trueAge2; }
        set
        {
            if (value >= 0)
            {
                trueAge2 = value;
            }
        }
    }

    public float MoveSpeed2
    {
        get { return moveSpeed2; }
        set
        {
            if (value >= 0f)
            {
                moveSpeed2 = value;
            }
        }
    }

    /// <summary>
    /// Despite its name, this is a read-write property over APSpeed2, not a method.
    /// </summary>
    public float GetAPSpeed2
    {
        get { return APSpeed2; }
        set
        {
            if (value >= 0f)
            {
                APSpeed2 = value;
            }
        }
    }
    public int Lifespan2
    {
        get { return lifespan2; }
        set
        {
            if (value >= 0)
            {
                lifespan2 = value;
            }
        }
    }

    public int Year2
    {
        get { return year2; }
        set
        {
            if (value >= 0)
            {
                year2 = value;
            }
        }
    }

    public int Month2
    {
        get { return month2; }
        set
        {
            // There is no upper bound here, so a month of 13 or more is accepted.
            if (value >= 0)
            {
                month2 = value;
            }
        }
    }

    public string[] PlayerSkill2
    {
        get { return playerSkill2; }
        // Replaces the array reference itself. A replacement shorter than 12 makes the next
        // GetSkill2 call throw.
        set { playerSkill2 = value; }
    }
}

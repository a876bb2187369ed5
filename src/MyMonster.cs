/*
 * Holds one monster's names, stats, food preferences and skills, loads them from PlayerPrefs, and
 * shows them on the farm status panel. Every value is read under a key equal to a MonsterStatus
 * member name, so other scripts that write the same names feed this component: NameInputForm
 * writes NICKNAME, and Rest writes FATIGUE, STRESS, AGE and TRUE_AGE. Awake calls GetStatus, which
 * ends by calling GetSkill, so the fields are filled before this object's Start caches the Player
 * on the same GameObject. FarmStatus reloads everything and pushes it into sliders and texts under
 * Canvas. OpenStatusPanel and CloseStatusPanel show or hide the panel together with the monster's
 * display object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyMonster : MonoBehaviour
{
    /// <summary>
    /// Unity serializes these public fields, and properties below also wrap them. GetStatus
    /// overwrites every one of them from PlayerPrefs, so any Inspector value is replaced at Awake.
    /// </summary>
    public int life, power, wisdom, hit, avoidance, robustness,
    age, trueAge,
    lifespan,
    fatigue,
    stress;
    public float moveSpeed;
    public float APSpeed;
    /// <summary>
    /// Retire and revival progress are kept as strings; their setters below ignore an empty string.
    /// </summary>
    public string checkRetire, checkRevival;

    //セーブ＆ロード用のキーの段列
    public enum MonsterStatus
    {
       /// <summary>
       /// Each member's name, through ToString, is the PlayerPrefs key. Renaming a member leaves
       /// data saved under the old name unread, while reordering leaves the keys intact. The No.n
       /// notes on the fields below are these members' ordinals, e.g. AGE_YEAR is 11.
       /// </summary>
       MONSTER_NAME,
       NICKNAME,
       RANK,

       //フェーズごとのステータス
       LIFE,
       POWER,
       WISDOM,
       HIT,
       AVOIDANCE,
       ROBUSTNESS,
       AGE,
       TRUE_AGE,
       AGE_YEAR, //外部用。画像にも使うなのです
       AGE_MONTH,
       MOVE_SPEED,
       AP_SPEED,

       //スタンダートのステータス
       LIFESPAN, //寿命
       FATIGUE, //疲労
       STRESS, //ストレス

       //強化素材の適正
       LIFE_GC_APTITUDE,
       POWER_GC_APTITUDE,
       WISDOM_GC_APTITUDE,
       HIT_GC_APTITUDE,
       AVOIDANCE_GC_APTITUDE,
       ROBUSTNESS_GC_APTITUDE,

       //引退と再生の進捗
       CHECK_RETIRE,
       CHECK_REVIVAL,

       //食べ物の好き嫌い
       NONE_PREFERENCE,
       EUR_PREFERENCE,
       JPY_PREFERENCE,
       USD_PREFERENCE,

       //スキルセット
       SHORT_SKILL,
       MIDDLE_SKILL,
       LONG_SKILL,
       OUT_SKILL,

       //取得したスキルセット
       PLAYER_SKILL,
       //スキルの使用回数
       PLAYER_SKILL_USE_NUMBER,
    }

    /// <summary>
    /// Start sets this from the same GameObject. FarmStatus ends with P.WritePlayTime, so a Player
    /// component must be present there.
    /// </summary>
    [SerializeField] private Player P;

    [SerializeField] private string monsterName; //No.0
    [SerializeField] private string nickname; //No.1
    [SerializeField] private string rank; //No.2
    //モンスター自体のステータス
    [SerializeField] private int lifeGCAptitude; //No.18
    [SerializeField] private int powerGCAptitude; //No.19
    [SerializeField] private int wisdomGCAptitude; //No.20
    [SerializeField] private int hitGCAptitude; //No.21
    [SerializeField] private int avoidanceGCAptitude; //No.22
    [SerializeField] private int robustnessGCAptitude; //No.23
    /// <summary>
    /// These are kept apart from age and trueAge and load with an explicit default of 0. FarmStatus
    /// displays these two, not age.
    /// </summary>
    [SerializeField] private int ageYear; //No.11 引退した年齢
    [SerializeField] private int ageMonth; //No.12 引退した月齢

    //好きな食べ物
    [SerializeField] private string nonePreference;
    [SerializeField] private string EURPreference;
    [SerializeField] private string JPYPreference;
    [SerializeField] private string USDPreference;

    /// <summary>
    /// Both arrays are sized 12 to match the fixed loop in GetSkill. Index i pairs a skill name
    /// with its use count, stored under PLAYER_SKILL0 to PLAYER_SKILL11 and
    /// PLAYER_SKILL_USE_NUMBER0 to PLAYER_SKILL_USE_NUMBER11.
    /// </summary>
    [SerializeField] private string[] playerSkill = new string[12]; //プレイヤーが持っているスキル
    [SerializeField] private int[] playerSkillUseNumber = new int[12]; //スキルの使用回数を格納
    [SerializeField] private string shortSkill; //短期スキル
    [SerializeField] private string middleSkill; //中期スキル
    [SerializeField] private string longSkill; //長期スキル
    [SerializeField] private string outSkill; //陸上用のスキル


    // フィールドのプロパティ
    //モンスターの名前
    public string MonsterName
    {
        get {return monsterName;}

        set 
        {

            // An empty string leaves the old name in place. Null is not equal to string.Empty, so
            // a null value is stored. The other setters here that compare with string.Empty follow
            // the same rule.
            if (value != string.Empty)
            {

                monsterName =  value;
            
            }
        }

    }
    //ニックネーム
    public string Nickname
    {
        get {return nickname;}

        set 
        {

            if (value != string.Empty)
            {

                nickname =  value;
            
            }
        }
    }    

    public string Rank
    {
        get {return rank;}

        set 
        {

            if (value != string.Empty)
            {

                rank =  value;
            
             }
        }
    }

    //ライフ
    public int Life
    {
        get {return life;}

        set {life = value;}
    }

    //パワー
    public int Power
    {
        get {return power;}

        set {power = value;}
    }
    
    //知力
    public int Wisdom
    {
        get {return wisdom;}

        set {wisdom = value;}
    }

    //ヒット
    public int Hit
    {
        get {return hit;}

        set {hit = value;}
    }

    //回避
    public int Avoidance
    {
        get {return avoidance;}

        set {avoidance = value;}
    }

    //頑丈さ
    public int Robustness
    {
        get {return robustness;}

        set {robustness = value;}
    }

    //登場した時の真の年齢
    public int Age
    {
        get {return age;}

        set {age = value;}
    }

    //引退するまでの真の年齢
    public int TrueAge
    {
        get {return trueAge;}

        set {trueAge = value;}
    }
    
    public float MoveSpeed
    {
        get {return moveSpeed;}

        set {moveSpeed = value;}
    }

    public float GetAPSpeed
    {
        get {return APSpeed;}

        set {APSpeed = value;}
    }

    //寿命
    public int Lifespan
    {
        get {return lifespan;}

        set {lifespan = value;}
    }

    //疲労
    public int Fatigue
    {
        get {return fatigue;}

        set {fatigue = value;}
    }

    //ストレス
    public int Stress
    {
        get {return stress;}

        set {stress = value;}
    }

    //引退するかどうか
    public string CheckRetire
    {
        get {return checkRetire;}

        set 
        {

            if (value != string.Empty)
            {

                checkRetire =  value;
            
            }
        }
    }    

    //新しく生まれてくるかどうか
    public string CheckRevival
    {
        get {return checkRevival;}

        set 
        {

            if (value != string.Empty)
            {

                checkRevival = value;
            
            }
        }
    }

    //引退した時の年
    public int AgeYear
    {
        get {return ageYear;}

        set {ageYear = value;}
    }

    //引退した時の月
    public int AgeMonth
    {
        get {return ageMonth;}

        set {ageMonth = value;}
    }

    public string GetNonePreference
    {
        get {return nonePreference;}

        set 
        {

            if (value != string.Empty)
            {

                nonePreference = value;
            
            }
        }
    }


    public string GetEURPreference
    {
        get {return EURPreference;}

        set 
        {

            if (value != string.Empty)
            {

                EURPreference =  value;
            
            }
        }
    }



        
    public string GetJPYPreference
    {
        get {return JPYPreference;}

        set 
        {

            if (value != string.Empty)
            {

                JPYPreference =  value;
            
            }
        }
    }

    public string GetUSDPreference
    {
        get {return USDPreference;}

        set 
        {

            if (value != string.Empty)
            {

                USDPreference =  value;
            
            }
        }
    }

    /// <summary>
    /// The setter keeps the given array by reference. GetSkill writes indices 0 to 11 into it, so
    /// an array shorter than 12 makes GetSkill throw IndexOutOfRangeException.
    /// </summary>
    public string[] PlayerSkill
    {
        get {return playerSkill;}

        set
        {
            playerSkill = value;
        }
    }

    public int[] PlayerSkillUseNumber
    {
        get {return playerSkillUseNumber;}

        set
        {
            playerSkillUseNumber = value;
        }
    }

    /// <summary>
    /// Unlike the name setters, the skill setters accept an empty string.
    /// </summary>
    public string ShortSkill
    {
        get {return shortSkill;}

        set
        {
            shortSkill = value;
        }
    }

    public string MiddleSkill
    {
        get {return middleSkill;}

        set
        {
            middleSkill = value;
        }
    }

    public string LongSkill
    {
        get {return longSkill;}

        set
        {
            longSkill = value;
        }
    }

    public string OutSkill
    {
        get {return outSkill;}

        set
        {
            outSkill = value;
        }
    }

    public int LifeGCAptitude
    {
        get {return lifeGCAptitude;}

        set
        {
            lifeGCAptitude = value;
        }
    }
    
    public int PowerGCAptitude
    {
        get {return powerGCAptitude;}

        set
        {
            powerGCAptitude = value;
        }
    }

    public int WisdomGCAptitude
    {
        get {return wisdomGCAptitude;}

        set
        {
            wisdomGCAptitude = value;
        }
    }

    public int HitGCAptitude
    {
        get {return hitGCAptitude;}

        set
        {
            hitGCAptitude = value;
        }
    }

    public int AvoidanceGCAptitude
    {
        get {return avoidanceGCAptitude;}

        set
        {
            avoidanceGCAptitude = value;
        }
    }
    
    public int RobustnessGCAptitude
    {
        get {return robustnessGCAptitude;}

        set
        {
            robustnessGCAptitude = value;
        }
    }


    /// <summary>
    /// Loading in Awake means components on this GameObject that read these properties in their
    /// Start, such as Rest.GetStatus, already see the saved values.
    /// </summary>
    void Awake()
    {
        GetStatus();
    }    

    // Start is called before the first frame update
    void Start()
    {
        P = GetComponent<Player>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Reads every saved stat from PlayerPrefs into the fields. A missing key yields the
    /// PlayerPrefs default: 0 for GetInt, 0f for GetFloat and an empty string for GetString. So
    /// with nothing saved, the name is empty and every stat is zero; AGE through AGE_MONTH pass
    /// that 0 explicitly. The method ends by calling GetSkill.
    /// </summary>
    public void GetStatus()
    {
        //モンスターの名前を格納
        monsterName = PlayerPrefs.GetString(MonsterStatus.MONSTER_NAME.ToString());

        //ニックネームを設定
        nickname = PlayerPrefs.GetString(MonsterStatus.NICKNAME.ToString());

        //ランクを設定
        rank = PlayerPrefs.GetString(MonsterStatus.RANK.ToString());

        //成体になるまでのステータス
        life = PlayerPrefs.GetInt(MonsterStatus.LIFE.ToString());
        power = PlayerPrefs.GetInt(MonsterStatus.POWER.ToString());
        wisdom = PlayerPrefs.GetInt(MonsterStatus.WISDOM.ToString());
        hit = PlayerPrefs.GetInt(MonsterStatus.HIT.ToString());
        avoidance = PlayerPrefs.GetInt(MonsterStatus.AVOIDANCE.ToString());
        robustness = PlayerPrefs.GetInt(MonsterStatus.ROBUSTNESS.ToString());
        age = PlayerPrefs.GetInt(MonsterStatus.AGE.ToString(),0);
        trueAge = PlayerPrefs.GetInt(MonsterStatus.TRUE_AGE.ToString(),0);
        ageYear = PlayerPrefs.GetInt(MonsterStatus.AGE_YEAR.ToString(),0);
        ageMonth = PlayerPrefs.GetInt(MonsterStatus.AGE_MONTH.ToString(),0);     
        moveSpeed = PlayerPrefs.GetFloat(MonsterStatus.MOVE_SPEED.ToString());
        APSpeed = PlayerPrefs.GetFloat(MonsterStatus.AP_SPEED.ToString());

        lifespan = PlayerPrefs.GetInt(MonsterStatus.LIFESPAN.ToString());
        fatigue = PlayerPrefs.GetInt(MonsterStatus.FATIGUE.ToString());
        stress = PlayerPrefs.GetInt(MonsterStatus.STRESS.ToString());

        //引退フラグ
        checkRetire = PlayerPrefs.GetString(MonsterStatus.CHECK_RETIRE.ToString());
        checkRevival = PlayerPrefs.GetString(MonsterStatus.CHECK_REVIVAL.ToString());

        // GetStatus assigns the fields directly and bypasses the property setters, so an empty
        // saved string does reach these fields.
        nonePreference = PlayerPrefs.GetString(MonsterStatus.NONE_PREFERENCE.ToString());
        EURPreference = PlayerPrefs.GetString(MonsterStatus.EUR_PREFERENCE.ToString());
        JPYPreference = PlayerPrefs.GetString(MonsterStatus.JPY_PREFERENCE.ToString());
        USDPreference = PlayerPrefs.GetString(MonsterStatus.USD_PREFERENCE.ToString());

        lifeGCAptitude = PlayerPrefs.GetInt(MonsterStatus.LIFE_GC_APTITUDE.ToString());
        powerGCAptitude = PlayerPrefs.GetInt(MonsterStatus.POWER_GC_APTITUDE.ToString());
        wisdomGCAptitude = PlayerPrefs.GetInt(MonsterStatus.WISDOM_GC_APTITUDE.ToString());
        hitGCAptitude = PlayerPrefs.GetInt(MonsterStatus.HIT_GC_APTITUDE.ToString());
        avoidanceGCAptitude = PlayerPrefs.GetInt(MonsterStatus.AVOIDANCE_GC_APTITUDE.ToString());
        robustnessGCAptitude = PlayerPrefs.GetInt(MonsterStatus.ROBUSTNESS_GC_APTITUDE.ToString());

        GetSkill();
    }

    /// <summary>
    /// Loads the four slotted skills, then the 12 acquired skills with their use counts. Each key
    /// is the enum name plus the index; for i = 3 it reads PLAYER_SKILL3 and
    /// PLAYER_SKILL_USE_NUMBER3. A missing key gives an empty name and a count of 0.
    /// </summary>
    public void GetSkill()
    {
        //スキルの情報を収納
        shortSkill = PlayerPrefs.GetString(MonsterStatus.SHORT_SKILL.ToString());
        middleSkill = PlayerPrefs.GetString(MonsterStatus.MIDDLE_SKILL.ToString());
        longSkill = PlayerPrefs.GetString(MonsterStatus.LONG_SKILL.ToString());
        outSkill = PlayerPrefs.GetString(MonsterStatus.OUT_SKILL.ToString());

        //スキル欄へ渡す情報
        for (int i = 0; i < 12; i++)
        {
            playerSkill[i] = PlayerPrefs.GetString(MonsterStatus.PLAYER_SKILL.ToString() + i);
            playerSkillUseNumber[i] = PlayerPrefs.GetInt(MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString() + i);
        }
    }


    /// <summary>
    /// Reloads from PlayerPrefs, then fills the status panel. GetStatus already calls GetSkill, so
    /// skills are read twice here. Each lookup starts with GameObject.Find("Canvas"), which finds
    /// only an active object, then walks a path with Transform.Find, which also reaches inactive
    /// children. A missing object anywhere in a path throws NullReferenceException. This must run
    /// after Start because it ends with P.WritePlayTime.
    /// </summary>
    public void FarmStatus()
    {
        GetStatus();
        GetSkill();

        //バー
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Life").GetComponent<Slider>().value = life;
        // Slider.value is clamped to each slider's minValue and maxValue. A stat beyond that range
        // shows as a full or empty bar, while the text beside it shows the exact number.
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Power").GetComponent<Slider>().value = power;
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Wisdom").GetComponent<Slider>().value = wisdom;
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Hit").GetComponent<Slider>().value = hit;
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Avoidance").GetComponent<Slider>().value = avoidance;
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Robustness").GetComponent<Slider>().value = robustness;

        //テキスト
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Name/Text").GetComponent<Text>().text = nickname;
        // Joins the two ints with Japanese year and month suffixes, e.g. 2 and 5 give 2歳5ヶ月.
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Age/Text").GetComponent<Text>().text = AgeYear + "歳" + AgeMonth + "ヶ月";
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Rank/Text").GetComponent<Text>().text = rank;
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Life/Text").GetComponent<Text>().text = life.ToString();
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Power/Text").GetComponent<Text>().text = power.ToString();
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Wisdom/Text").GetComponent<Text>().text = wisdom.ToString();
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Hit/Text").GetComponent<Text>().text = hit.ToString();
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Avoidance/Text").GetComponent<Text>().text = avoidance.ToString();
        GameObject.Find("Canvas").transform.Find("MonsterStatusPanel/Status/Player/Robustness/Text").GetComponent<Text>().text = robustness.ToString();
        // Also refreshes the play-time line on the same panel.
        P.WritePlayTime();
    }

    /// <summary>
    /// Shows the monster's display object and the status panel. The display object is the child of
    /// UIMonster whose name equals monsterName exactly, so the saved name must match a child's
    /// name. The literal NONE or an empty name skips both steps.
    /// </summary>
    public void OpenStatusPanel()
    {
        //モンスターの名前が分からないと、何も起きない
        if (monsterName != "NONE" && monsterName != string.Empty )

        //モンスター
        {
          GameObject.Find("UIMonster").transform.Find(monsterName).gameObject.SetActive(true);
          GameObject.Find("Canvas").transform.Find("MonsterStatusPanel").gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// Uses the same name guard as OpenStatusPanel; when the name is NONE or empty, nothing is
    /// hidden.
    /// </summary>
    public void CloseStatusPanel()
    {
        //モンスターの名前が分からないと、何も起きない
        if (monsterName != "NONE" && monsterName != string.Empty)

        //モンスター
        {
         GameObject.Find ("UIMonster").transform.Find (monsterName).gameObject.SetActive (false);        
         GameObject.Find("Canvas").transform.Find("MonsterStatusPanel").gameObject.SetActive(false);
        }
    }
}

/*
 * Tracks the player's saved profile and play time. Awake loads the name, currencies, gem counts,
 * the in-game year, month and week, and the stored play time from PlayerPrefs. Update then adds
 * each frame's delta to the play-time counters. WritePlayTime shows hours and minutes on the
 * status panel when MyMonster.FarmStatus calls it. SavePlayTime writes the three counters back
 * under the keys Status reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    //プレイヤーの名前
    [SerializeField] private string playerName;

    //プレイヤーの所持金
    [SerializeField] private int money, gold;
    
    //エナジージェムの所持数
    [SerializeField] private int redGemNumber,
    greenGemNumber,
    blueGemNumber;

    //プレイ時間の秒数を受け取るテキストコンポーネント
    [SerializeField] private Text playTimeText;

    //プレイ時間の、時、分、秒
    [SerializeField] private int playTimeHour;
    [SerializeField] private int playTimeMin;
    /// <summary>
    /// Seconds accumulate as a float from Time.deltaTime; hours and minutes are whole counts.
    /// </summary>
    [SerializeField] private float playTimeSec;
    [SerializeField] private int year,month,week;    
    [SerializeField] private string today;

    //Save＆Load用のキーの段列
    public enum PlayerStatus
    {
        /// <summary>
        /// Member names are the PlayerPrefs keys, so renaming one leaves saved data unread.
        /// </summary>
        PLAYER_NAME,
        //---------------------所持通貨
        MONEY, //お金
        GOLD, //ゴールドコイン
        //エナジージェムの種類、カラーごとの所持数
        RED_GEM_NUMBER,
        GREEN_GEM_NUMBER,
        BLUE_GEM_NUMBER,
        //時、分、秒のセーブ
        PLAY_TIME_HOUR,
        PLAY_TIME_MIN,
        PLAY_TIME_SEC,
    }

    public enum Date
    {
        /// <summary>
        /// These names are keys too; Status reads the first three as ints.
        /// </summary>
        DATE_YEAR, //年数を示す
        DATE_MONTH, //月数を示す
        DATE_WEEK, //週数を示す
        PHONE_NOW_TIME, //プレイヤーの端末時間を示す
        PHONE_LAST_TIME, //プレイヤーの端末の最後の終了時を示す
    }


    public string PlayerName
    {
        get { return playerName; }

        set { playerName = value; }
    }

    public int PlayTimeHour
    {
        get {return playTimeHour;}

        set {playTimeHour = value;}
    }    

    public int PlayTimeMin
    {
        get {return playTimeMin;}

        set {playTimeMin = value;}
    }    

    public float PlayTimeSec
    {
        get {return playTimeSec;}

        set {playTimeSec = value;}
    }    

    public int Year
    {
        get { return year; }

        set { year = value; }
    }

    public int Month
    {
        get { return month; }

        set { month = value; }
    }

    public int Week
    {
        get { return week; }

        set { week = value; }
    }

    public string Today
    {
        get {return today;}

        set {today = value;}
    }

    
 

    // Awakeはコンポーネント読込直後に呼ばれる
    void Awake()
    {
        Status();
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Carries seconds into minutes and minutes into hours. At 60 seconds the counter is set to
        // 0 rather than reduced by 60, so the fraction past 60 is dropped: 60.02 becomes 0 and one
        // minute is added. At most one minute and one hour carry per frame.
        AddPlayTime();
    }

    //プレイヤーの情報を格納
    public void Status()
    {
        //プレイヤーのステータスを格納
        playerName = PlayerPrefs.GetString(PlayerStatus.PLAYER_NAME.ToString());
        money = PlayerPrefs.GetInt(PlayerStatus.MONEY.ToString());
        gold = PlayerPrefs.GetInt(PlayerStatus.GOLD.ToString());
        redGemNumber = PlayerPrefs.GetInt(PlayerStatus.RED_GEM_NUMBER.ToString());
        greenGemNumber = PlayerPrefs.GetInt (PlayerStatus.GREEN_GEM_NUMBER.ToString());
        blueGemNumber = PlayerPrefs.GetInt(PlayerStatus.BLUE_GEM_NUMBER.ToString());

        //年、月、週の値を定義
        year = PlayerPrefs.GetInt(Date.DATE_YEAR.ToString());
        month = PlayerPrefs.GetInt(Date.DATE_MONTH.ToString());
        week = PlayerPrefs.GetInt(Date.DATE_WEEK.ToString());
        // year is an int and the other two are strings, so + joins digits: year 1, month 4, week 2
        // gives "142".
        today = year + month.ToString() + week.ToString();

        //プレイ時間を定義
        playTimeHour = PlayerPrefs.GetInt(PlayerStatus.PLAY_TIME_HOUR.ToString());
        playTimeMin = PlayerPrefs.GetInt(PlayerStatus.PLAY_TIME_MIN.ToString());
        playTimeSec = PlayerPrefs.GetFloat(PlayerStatus.PLAY_TIME_SEC.ToString());        
    }

    //プレイ時間を記録する
    //プレイ時間は時、分、秒でまとめるなのです
    public void AddPlayTime()
    {
        //経過時間を加算
        playTimeSec += Time.deltaTime;


        //60秒経ったら
        if (playTimeSec >= 60f)
        {
            //分を進める
            playTimeMin++;

            //秒をリセット
            playTimeSec = 0;
        }

        //60分経ったら
        if (playTimeMin >= 60)
        {
            //時を進める
            playTimeHour++;

            //分をリセット
            playTimeMin = 0;
        }
    }

    //プレイ時間をテキストに表示する
    public void WritePlayTime()
    {
        //テキストを取得
        playTimeText = GameObject.Find ("Canvas").transform.Find("MonsterStatusPanel/PlayTimeText").
            GetComponent<Text>();

        //テキストに格納する
        playTimeText.text = "PlayTime : " + playTimeHour + " h : " + playTimeMin + " min";
    }

    //プレイ時間をPlayerPrefクラスに格納する
    public void SavePlayTime()
    {
        // Writes the counters under the keys Status reads, and seconds keep their fraction as a
        // float. WritePlayTime leaves seconds out, so 1 h 5 min 30.4 s shows as "PlayTime : 1 h :
        // 5 min".
        PlayerPrefs.SetInt(PlayerStatus.PLAY_TIME_HOUR.ToString(), playTimeHour);
        PlayerPrefs.SetInt(PlayerStatus.PLAY_TIME_MIN.ToString(), playTimeMin);
        PlayerPrefs.SetFloat(PlayerStatus.PLAY_TIME_SEC.ToString(), playTimeSec);
    }
}

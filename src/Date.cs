/*
 * Reads the current year, month and week from the Player component on the same object, shows them
 * in a UI Text, and moves them on by one week per training. GetDate copies Player's values into
 * the fields. WriteDate and TrainingAddDate both work from those copies, and TrainingAddDate saves
 * its result to PlayerPrefs instead of writing it back to Player.
 */
using UnityEngine;
using UnityEngine.UI;

public class Date : MonoBehaviour
{
    // Player情報
    [SerializeField] Player P;

    // 表示テキスト
    [SerializeField] Text date;

    // プレイヤーのデータ
    [SerializeField] int year;
    [SerializeField] int month;
    [SerializeField] int week;
    [SerializeField] string today;

    // Start is called before the first frame update
    void Awake()
    {
        GetDate();
    }

    void Start()
    {
        P = GetComponent<Player>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 日付を取得する
    /// </summary>
    public void GetDate()
    {
        P = GetComponent<Player>();
        year = P.Year;
        month = P.Month;
        week = P.Week;
        // Plain concatenation with no padding: year 1, month 12, week 3 gives "1123".
        today = year.ToString() + month.ToString() + week.ToString();
    }



    /// <summary>
    /// 日付を書き出す
    /// </summary>
    public void WriteDate()
    {
        // Looks the Text up by path on every call, then shows the fields as GetDate or
        // TrainingAddDate last set them.
        date = GameObject.Find("Canvas/Date/Text").GetComponent<Text>();
        date.text = year + "年" + "\n" + month + "月" + week + "週";
    }

    /// <summary>
    /// トレーニング時の日付加算処理
    /// </summary>
    public void TrainingAddDate()
    {
        // Starts from Player's values, then rolls over: week 4, month 12, year 3 becomes week 1,
        // month 1, year 4, and the year is capped at 9999.
        GetDate();
        week++;
        if (week >= 5)
        {
            month++;
            week = 1;
        }

        if (month >= 13)
        {
            year++;
            month = 1;
        }

        if (year >= 9999)
        {
            year = 9999;
        }

        PlayerPrefs.SetInt(Player.Date.DATE_YEAR.ToString(), year);
        PlayerPrefs.SetInt(Player.Date.DATE_MONTH.ToString(), month);
        PlayerPrefs.SetInt(Player.Date.DATE_WEEK.ToString(), week);
    }

    // Get・Set

    public int Year
    {
        get { return year; }
        set
        {
            if (value > 0)
            {
                year = value;
            }
        }
    }

    public int Month
    {
        get { return month; }
        set
        {
            if (value > 0 && value < 13)
            {
                month = value;
            }
        }
    }

    public int Week
    {
        get { return week; }
        set
        {
            if (value > 0 && value < 5)
            {
                week = value;
            }
        }
    }

    public string Today
    {
        get { return today; }
        set { today = value; }
    }
}

/*
 * Runs the food shop. A button handler picks a food and its price and checks it against A.Money;
 * if the player can pay, it opens a confirmation panel. UseFood then takes the cost from Money,
 * changes MM.Stress according to how the monster likes that food, clamps stress to 0..100 and
 * saves both values to PlayerPrefs. It also records the food reaction for FoodLike, closes the
 * shop and saves today's date so that CheckEatFood can enforce one meal per day. Update refreshes
 * the Money and Gold texts every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodItem : MonoBehaviour
{
  // 会話シーンで使用する列挙型
  public enum Character
  {
    FIA, KAREN
  }
  /// <summary>
  /// Member order matters because M.Talk receives the face as its integer position; for example,
  /// SAD is passed as 3 and ANGRY as 4.
  /// </summary>
  public enum FIA_Face
  {
    NATURAL, SMILE, WELL, SAD, ANGRY
  }
  public enum KAREN_Face
  {
    NATURAL, SMILE, SMILE2, WELL, SAD, ANGRY
  }

  // アイテム名
  private enum MoneyItem
  {
    /// <summary>
    /// Each name's ToString value is stored in item and matched by the string case labels in
    /// UseFood, so renaming a member breaks that match.
    /// </summary>
    NONE, EUR, JPY, USD
  }
  /// <summary>
  /// Only the member names are used here: STRESS.ToString() is the PlayerPrefs key under which
  /// UseFood saves stress.
  /// </summary>
  private enum MonsterStatus
  {
    MONSTER_NAME, NICKNAME, LIFE, POWER, WISDOM, HIT, AVOIDANCE, ROBUSTNESS, AGE, TRUE_AGE,
    MOVE_SPEED, AP_SPEED, LIFESPAN, FATIGUE, STRESS
  };

  [SerializeField] private Asset A;
  [SerializeField] private MyMonster MM;
  [SerializeField] private Message M;
  [SerializeField] private Date D;
  [SerializeField] private Player P;
  // アイテムの名前
  [SerializeField] private string item;
  // アイテムの金額
  [SerializeField] private int cost;
  [SerializeField] private int money;
  // テキスト
  [SerializeField] private Text shopMoney;
  [SerializeField] private Text shopGold;
  // モンスターの食事嗜好
  [SerializeField] private string monsterFoodPreference;
  /// <summary>
  /// These preferences are copied from MM once in Start, and UseFood compares them with the strings
  /// "hungry", "like", "neutral" and "dislike".
  /// </summary>
  [SerializeField] private string nonePreference;
  [SerializeField] private string EURPreference;
  [SerializeField] private string JPYPreference;
  [SerializeField] private string USDPreference;
  // 食事状況
  [SerializeField] private string eatFoodDate;
  /// <summary>
  /// This flag is true once a meal has been eaten on the current day; CheckEatFood and UseFood set
  /// it.
  /// </summary>
  [SerializeField] private bool eatFood;

  void Awake()
  {
    // This runs in Awake, before any Start, so CheckEatFood fetches Player for itself instead of
    // relying on P from Start.
    CheckEatFood();
  }

  // Start is called before the first frame update
  void Start()
  {
    // コンポーネント関連付け
    A = GetComponent<Asset>();
    MM = GetComponent<MyMonster>();
    M = GetComponent<Message>();
    D = GetComponent<Date>();
    P = GetComponent<Player>();
    // 各テキスト代入
    shopMoney = GameObject.Find("Canvas").transform.Find("Food/Shop/Money/Text").GetComponent<Text>();
    shopGold = GameObject.Find("Canvas").transform.Find("Food/Shop/Gold/Text").GetComponent<Text>();
    // 食事嗜好
    nonePreference = MM.GetNonePreference;
    EURPreference = MM.GetEURPreference;
    JPYPreference = MM.GetJPYPreference;
    USDPreference = MM.GetUSDPreference;
  }

  // Update is called once per frame
  void Update()
  {
    GetMoneyAndGold();
  }

  // 手に入れた通貨の枚数を更新する
  public void GetMoneyAndGold()
  {
    // This tests whether the Shop object exists, not whether it is active, so the texts refresh
    // even while the shop is hidden.
    if (GameObject.Find("Canvas").transform.Find("Food/Shop").gameObject)
    {
      shopMoney.text = A.Money.ToString();
      shopGold.text = A.Gold.ToString();
    }
  }

  // 食事したフラグ（食事は1日1回）
  public void CheckEatFood()
  {
    P = GetComponent<Player>();
    eatFoodDate = PlayerPrefs.GetString("eatFoodDate");
    // The stored date is compared with P.Today; a missing key yields an empty string, which only
    // matches if Today is also empty.
    if (eatFoodDate == P.Today)
    {
      eatFood = true;
    }
    else
    {
      eatFood = false;
    }
  }

  // Noneボタンが押されたとき
  public void None()
  {
    // Choosing nothing costs 0 and always opens the confirmation panel, so it is the only choice
    // that needs no money check.
    item = MoneyItem.NONE.ToString();
    cost = 0;
    OpenUseItemCheckPanel();
  }

  // EURボタンが押されたとき
  public void EUR()
  {
    // cost is set before the affordability check, so a refused purchase still leaves the new price
    // in cost, and UseFood subtracts whatever cost holds. For example, if Money is 40, the
    // purchase is refused but cost stays 50.
    cost = 50;
    if (A.Money >= cost)
    {
      item = MoneyItem.EUR.ToString();
      OpenUseItemCheckPanel();
    }
    else if (A.Money < cost)
    {
      M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "Moneyが足りないよ");
    }
  }

  // JPYボタンが押されたとき
  public void JPY()
  {
    cost = 100;
    if (A.Money >= cost)
    {
      item = MoneyItem.JPY.ToString();
      OpenUseItemCheckPanel();
    }
    else if (A.Money < cost)
    {
      M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "Moneyが足りないよ");
    }
  }

  // USDボタンが押されたとき
  public void USD()
  {
    cost = 200;
    if (A.Money >= cost)
    {
      item = MoneyItem.USD.ToString();
      OpenUseItemCheckPanel();
    }
    else if (A.Money < cost)
    {
      M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "Moneyが足りないよ");
    }
  }

  // 使用アイテムの確認ウィンドウを開く
  public void OpenUseItemCheckPanel()
  {
    // The panel is found by path each time; transform.Find also finds inactive children, which is
    // how a hidden panel can be shown.
    GameObject panel = GameObject.Find("Canvas").transform.Find("Food/Shop/Check").gameObject;
    panel.SetActive(true);
  }

  // 使用アイテムの確認ウィンドウを閉じる
  public void CloseUseItemCheckPanel()
  {
    GameObject panel = GameObject.Find("Canvas").transform.Find("Food/Shop/Check").gameObject;
    panel.SetActive(false);
  }

  // メッセージが止まっているか
  public bool EndMessage()
  {
    return M.GetIsEndMessage();
  }

  /// <summary>
  /// This relies on the value UseFood left in monsterFoodPreference; any other value, including
  /// null before the first meal, produces no message.
  /// </summary>
  public void FoodLike()
  {
    // 食事の好みに応じて話す
    switch (MonsterFoodPreference)
    {
      case "hungry":
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "お腹が減っているみたいだね。");
        break;
      case "like":
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "喜んでるみたいだよ。");
        break;
      case "neutral":
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "納得してるみたいだね。");
        break;
      case "dislike":
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "これは苦手みたいだね。");
        break;
    }
  }

  // 食事
  public void UseFood()
  {
    // 所持金を減らす
    A.Money -= cost;
    PlayerPrefs.SetInt(Player.PlayerStatus.MONEY.ToString(), A.Money);
    // Money is taken and saved before this switch, whatever happens here. Stress changes by
    // preference: EUR like -3, neutral -2, dislike +4; JPY like -6, neutral -3, dislike +2; USD
    // like -8, neutral -6, dislike +0.
    switch (item)
    {
      case "NONE":
        // Only "hungry" is handled for NONE; any other preference leaves stress and
        // monsterFoodPreference unchanged.
        switch (nonePreference)
        {
          // お腹が空いているので、+30
          case "hungry":
            // Adds 30 and clamps to 0..100, e.g. 90 becomes 100.
            MM.Stress += 30;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "hungry";
            break;
        }
        break;
      case "EUR":
        switch (EURPreference)
        {
          // 好き
          case "like":
            // Clamping happens after the change. For example, with stress at 2, subtracting 3
            // gives -1, which is clamped to 0 and then saved.
            MM.Stress -= 3;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "like";
            break;
          // 普通
          case "neutral":
            MM.Stress -= 2;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "neutral";
            break;
          // 苦手
          case "dislike":
            MM.Stress += 4;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "dislike";
            break;
        }
        break;
      case "JPY":
        switch (JPYPreference)
        {
          // 好き
          case "like":
            MM.Stress -= 6;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "like";
            break;
          // 普通
          case "neutral":
            MM.Stress -= 3;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "neutral";
            break;
          // 苦手
          case "dislike":
            MM.Stress += 2;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "dislike";
            break;
        }
        break;
      case "USD":
        switch (USDPreference)
        {
          // 好き
          case "like":
            MM.Stress -= 8;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "like";
            break;
          // 普通
          case "neutral":
            MM.Stress -= 6;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "neutral";
            break;
          // 苦手
          case "dislike":
            // Adding 0 leaves stress as it was, but this branch still clamps, saves it and records
            // "dislike" for FoodLike.
            MM.Stress += 0;
            if (MM.Stress <= 0)
            {
              MM.Stress = 0;
            }
            else if (MM.Stress >= 100)
            {
              MM.Stress = 100;
            }
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
            monsterFoodPreference = "dislike";
            break;
        }
        break;
    }

    // 食事ウィンドウを閉じる
    GameObject o = GameObject.Find("Canvas").transform.Find("Food/Shop").gameObject;
    o.SetActive(false);

    // 食事終了の合図
    PlayerPrefs.SetString("eatFoodDate", D.Today);
    eatFood = true;
  }

  // 食事が好きか
  public string MonsterFoodPreference
  {
    get { return monsterFoodPreference; }
    set
    {
      // Empty strings are ignored, so the previous reaction is kept; null is not empty and is
      // stored.
      if (value != string.Empty)
      {
        monsterFoodPreference = value;
      }
    }
  }
  /// <summary>
  /// This exposes the once-per-day flag so that other code can read it or reset it.
  /// </summary>
  public bool EatFood
  {
    get { return eatFood; }
    set { eatFood = value; }
  }
}

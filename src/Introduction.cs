/*
 * Drives the title screen. Start enables the continue button according to a saved flag.
 * SetInitialParameter erases all saved data and writes the starting date, money and counters for a
 * new game. The remaining methods show and hide a confirmation panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Introduction : MonoBehaviour
{
  private enum MonsterStatus
  {
    MONSTER_NAME, NICKNAME, LIFE, POWER, WISDOM, HIT, AVOIDANCE, ROBUSTNESS, AGE, TRUE_AGE,
    MOVE_SPEED, AP_SPEED, LIFESPAN, FATIGUE, STRESS,
    LIFE_GC_APTITUDE, POWER_GC_APTITUDE, WISDOM_GC_APTITUDE, HIT_GC_APTITUDE, AVOIDANCE_GC_APTITUDE, ROBUSTNESS_GC_APTITUDE
  };
  public int continueButton;

  // Start is called before the first frame update
  void Start()
  {
    // GetInt returns 0 when the key is missing, so a fresh install takes case 0. Values other than
    // 0 and 1 leave both buttons as they are set in the scene.
    continueButton = PlayerPrefs.GetInt("continueButton");
    // 保存状態によってボタンの有効・無効を切り替え
    switch (continueButton)
    {
      // はじめから
      case 0:
        GameObject.Find("Canvas/ContinueButton").GetComponent<Button>().interactable = false;
        break;
      // つづきから
      case 1:
        GameObject.Find("Canvas/BiginButton").GetComponent<Button>().interactable = true;
        GameObject.Find("Canvas/ContinueButton").GetComponent<Button>().interactable = true;
        break;
    }
  }

  // Update is called once per frame
  void Update()
  {

  }

  // はじめから始めるときに初期値をセットする
  public void SetInitialParameter()
  {
    // プレイヤープレファブの削除
    PlayerPrefs.DeleteAll();
    // Everything is written after DeleteAll, so no earlier value survives, including
    // continueButton.
    PlayerPrefs.SetInt(Player.Date.DATE_YEAR.ToString(), 2000);
    PlayerPrefs.SetInt(Player.Date.DATE_MONTH.ToString(), 4);
    PlayerPrefs.SetInt(Player.Date.DATE_WEEK.ToString(), 1);
    PlayerPrefs.SetInt(Player.PlayerStatus.MONEY.ToString(), 5000);
    PlayerPrefs.SetInt(Player.PlayerStatus.GOLD.ToString(), 0);
    PlayerPrefs.SetInt(Player.PlayerStatus.RED_GEM_NUMBER.ToString(), 0);
    PlayerPrefs.SetInt(Player.PlayerStatus.GREEN_GEM_NUMBER.ToString(), 0);
    PlayerPrefs.SetInt(Player.PlayerStatus.BLUE_GEM_NUMBER.ToString(), 0);
    PlayerPrefs.SetInt(Player.PlayerStatus.PLAY_TIME_HOUR.ToString(), 0);
    PlayerPrefs.SetInt(Player.PlayerStatus.PLAY_TIME_MIN.ToString(), 0);
    PlayerPrefs.SetFloat(Player.PlayerStatus.PLAY_TIME_SEC.ToString(), 0);
    // PlayerPrefs has no bool type, so this flag is stored as the string "false".
    PlayerPrefs.SetString("Become_D_Rank_KAREN_Talk", "false");
  }

  // 確認ウィンドウを開く
  public void OpenCheckPanel()
  {
    var panel = GameObject.Find("Canvas").transform.Find("Check").gameObject;
    panel.SetActive(true);
  }

  // 確認ウィンドウを閉じる
  public void CloseCheckPanel()
  {
    var panel = GameObject.Find("Canvas").transform.Find("Check").gameObject;
    panel.SetActive(false);
  }
}

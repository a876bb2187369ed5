/*
 * Plays the funeral dialogue as soon as the scene starts, with a coroutine that waits for each
 * message to finish before showing the next. After the dialogue, the screen fades out and the
 * coroutine branches on the saved CHECK_REVIVAL string. "false" opens the SNS panel and waits
 * until CloseSNS sets finishSNS. "true1" releases the monster by saving NONE as its name and
 * nickname, then goes to Town. Tweet and GooglePlay revive the monster by shortening TrueAge by 8,
 * saving "true" and going to Farm, while Opinion releases it without revival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FuneralTalk : MonoBehaviour
{
  // 会話シーンで使用する列挙型
  public enum Character
  {
    FIA, KAREN
  }
  /// <summary>
  /// NONE.ToString() is saved as both name and nickname to mark that no monster is owned.
  /// </summary>
  public enum MonsterName
  {
    NONE, BITCOIN, RIPPLE
  }
  public enum FIA_Face
  {
    NATURAL, SMILE, WELL, SAD, ANGRY, LOOK, LOOK_WELL
  }
  public enum KAREN_Face
  {
    NATURAL, SMILE, SMILE2, WELL, SAD, ANGRY
  }
  public enum DeadBGM_List
  {
    FARM_DEAD, FUNERAL
  }

  [SerializeField] private MyMonster MM;
  [SerializeField] private Message M;
  [SerializeField] private DeadAudio DA;
  [SerializeField] private Player P;
  [SerializeField] private SceneTransition ST;
  [SerializeField] private URL U;
  /// <summary>
  /// This is set only by CloseSNS and ends the coroutine's wait for the SNS choice.
  /// </summary>
  [SerializeField] private bool finishSNS;

  // Start is called before the first frame update
  void Start()
  {
    // コンポーネント関連付け
    MM = gameObject.GetComponent<MyMonster>();
    M = GetComponent<Message>();
    DA = GetComponent<DeadAudio>();
    ST = GetComponent<SceneTransition>();
    P = GetComponent<Player>();
    U = GetComponent<URL>();

    // MonsterDead starts the coroutine by its string name, so renaming MonsterDeadTalk stops the
    // dialogue without any compile error.
    MonsterDead();
  }

  // Update is called once per frame
  void Update()
  {

  }

  // メッセージが止まっているか
  public bool EndMessage()
  {
    return M.GetIsEndMessage();
  }

  // メッセージ開始のコルーチンを呼び出す
  public void MonsterDead()
  {
    // 葬儀での会話
    StartCoroutine("MonsterDeadTalk");
  }

  // 葬儀での会話のコルーチン
  private IEnumerator MonsterDeadTalk()
  {
    // Each line waits until M reports that its message has ended, then one more frame, before the
    // next Talk call, so the lines play strictly in order.
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD, "フィア・・・\n今回は・・・その・・・残念だったわね・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "うっ・・・カレン～・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    // The nickname is read from MM when each line is built, so it reflects MM's value at that
    // moment.
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD, "命ある限り、いつかは寿命が来るわ・・・\n" + MM.Nickname + "はホントによく頑張ったと思う");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "うっ・・・、ぐすん・・・\n" + MM.Nickname + "～・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "・・・大丈夫よ、フィア");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY, MM.Nickname + "のことは\n私達の中にちゃんと残ってる");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE, "消えることなんてないわ\n新しい" + MM.Nickname + "の人生が始まっただけ・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2, "だから、笑って見送ってあげなさい");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "くうっ、ううっ・・・カレン・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "わ、分かった・・・そうだね・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "私達がこんなだったら\n" + MM.Nickname + "も安心して旅立てないもんね・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE, "うんっ！\u3000ほら、笑顔！");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "え、笑顔・・・そうだね！\u3000笑顔が一番だよ！");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "今日も一日頑張ろーっ！");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "うぇーん・・・わぁぁぁ・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;
    M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD, "・・・");
    yield return new WaitUntil(() => EndMessage());
    yield return null;

    // 画面フェードアウト
    ST.OnFadeOut2();
    // The coroutine continues only once the alpha reported by ST rises above 1.0.
    yield return new WaitUntil(() => ST.GetAlpha() > 1.0f);
    yield return null;

    // 復活したのか
    if (PlayerPrefs.GetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString()) == "false")
    {
      // 一時的にSNSを開く
      OpenSNS();
      // The coroutine stays here until CloseSNS runs, which happens through Tweet or GooglePlay;
      // Opinion changes scene without setting the flag.
      yield return new WaitUntil(() => finishSNS == true);
      yield return null;
    }
    else if (PlayerPrefs.GetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString()) == "true1")
    {
      // モンスターを未解禁状態にする
      MM.MonsterName = MonsterName.NONE.ToString();
      // Releasing the monster here matches Opinion: both the name and nickname are saved as NONE
      // before going to Town.
      MM.Nickname = MonsterName.NONE.ToString();
      PlayerPrefs.SetString(MyMonster.MonsterStatus.MONSTER_NAME.ToString(), MM.MonsterName);
      PlayerPrefs.SetString(MyMonster.MonsterStatus.NICKNAME.ToString(), MM.Nickname);
      // 画面遷移
      ST.Town();
    }
  }
  // SNSを開く
  public void OpenSNS()
  {
    GameObject SNS = GameObject.Find("Canvas").transform.Find("SNS").gameObject;
    SNS.SetActive(true);
  }
  // SNSを閉じる
  public void CloseSNS()
  {
    // The flag is set before the panel is hidden, so the waiting coroutine can finish.
    finishSNS = true;
    GameObject SNS = GameObject.Find("Canvas").transform.Find("SNS").gameObject;
    SNS.SetActive(false);
  }

  // 復活させずにモンスターを手放す
  public void Opinion()
  {
    // モンスターを未解禁状態にする
    MM.MonsterName = MonsterName.NONE.ToString();
    MM.Nickname = MonsterName.NONE.ToString();
    PlayerPrefs.SetString(MyMonster.MonsterStatus.MONSTER_NAME.ToString(), MM.MonsterName);
    PlayerPrefs.SetString(MyMonster.MonsterStatus.NICKNAME.ToString(), MM.Nickname);
    // 画面遷移
    ST.Town();
  }
  // ツイッターに投稿して復活させる
  public void Tweet()
  {
    // Revival shortens the true age by 8, for example from 30 to 22, and saves it before any scene
    // change.
    MM.TrueAge -= 8;
    // 寿命を縮める
    PlayerPrefs.SetInt(MyMonster.MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);
    // 復活したかのフラグを立てておく
    PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString(), "true");
    U.TweetAfterFuneral();
    CloseSNS();
    // 画面遷移
    ST.Farm();
  }
  // GooglePlayのURLを開いて復活させる
  public void GooglePlay()
  {
    // This is the same revival as Tweet, but the CHECK_REVIVAL flag is saved after the URL opens
    // and the SNS panel closes.
    MM.TrueAge -= 8;
    // 寿命を縮める
    PlayerPrefs.SetInt(MyMonster.MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);
    U.GooglePlay();
    CloseSNS();
    PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString(), "true");
    // 画面遷移
    ST.Farm();
  }
}

/*
 * Runs the talk scene before and after a tournament battle. On load it places two monsters, reads
 * the Talk name saved under "checkTalk" and starts the coroutine with that name. Every frame it
 * also keeps a camera pivot centred between the monsters and swinging from side to side. Each
 * dialogue coroutine sends lines to Message one by one, waiting for each to end. It then either
 * saves the next Talk name and calls ST.Battle, or settles the tournament through Result, Reward
 * and NextRank, shows the reward panel, waits for a click and calls ST.Farm. PlayerPrefs carries
 * all state in and out: checkTalk, judgement and win/lose counts are read; money, gems, rank and
 * talk-seen flags are written.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// バトルトーク便利版
public class BattleTalk : MonoBehaviour
{
    /// <summary>
    /// Member names are compared as strings with T.GetTournamentName in NextRank and parsed from it
    /// in SetCheckTalk, so a tournament name must spell a member exactly, including case.
    /// </summary>
    public enum TournamentName
    {
        OFFICIAL_S_RANK,
        OFFICIAL_A_RANK,
        OFFICIAL_B_RANK,
        OFFICIAL_C_RANK,
        OFFICIAL_D_RANK,
        OFFICIAL_E_RANK,
    }

    /// <summary>
    /// Each member name is used three ways: it is the value saved under the "checkTalk" PlayerPrefs
    /// key, it is read back in Awake, and it is the exact name of a coroutine method in this class
    /// that TalkContents starts by string. Renaming a member without its method, or the reverse,
    /// breaks that lookup.
    /// </summary>
    public enum Talk
    {
        OFFICIAL_S_RANK,
        OFFICIAL_A_RANK,
        OFFICIAL_B_RANK,
        OFFICIAL_C_RANK,
        OFFICIAL_D_RANK,
        OFFICIAL_E_RANK,
        AFTER_BATTLE,
        C_RANK_KAREN,
        AFTER_C_RANK_KAREN,
        S_RANK_KAREN,
        AFTER_S_RANK_KAREN,
    }

    /// <summary>
    /// ToString() of a member is passed to Message.Talk as the speaker, so the names themselves are
    /// the data.
    /// </summary>
    public enum Character
    {
        FIA,
        KAREN,
    }

    /// <summary>
    /// Members are cast to int and sent to Message.Talk as a face index, so the value is the
    /// declaration position (NATURAL is 0, SMILE is 1, and so on); inserting or reordering members
    /// changes which face every existing call shows.
    /// </summary>
    public enum FIA_Face
    {
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY,
        LOOK,
        LOOK_WELL,
    }

    /// <summary>
    /// Same cast-to-int rule as FIA_Face: the index is the position here, so SMILE2 is 2 and WELL
    /// is 3, and reordering shifts every face used in the scenes below.
    /// </summary>
    public enum KAREN_Face
    {
        NATURAL,
        SMILE,
        SMILE2,
        WELL,
        SAD,
        ANGRY,
    }

    public enum TournamentRank
    {
        S,
        A,
        B,
        C,
        D,
        E,
    }

    /// <summary>
    /// Stored as strings under the C_RANK_KAREN and S_RANK_KAREN keys; SetCheckTalk compares the
    /// saved value with ALREADY.ToString().
    /// </summary>
    public enum Experience
    {
        YET,
        ALREADY
    }

    public string checkMonsterName, checkMonsterName2;
    /// <summary>
    /// Read from PlayerPrefs in Start under the NICKNAME key and inserted into several lines of
    /// dialogue.
    /// </summary>
    public string monsterNickname;
    /// <summary>
    /// Filled in Awake by GameObject.Find, so objects named "Monster" and "Monster2" must exist and
    /// be active when this component wakes, or the position assignments that follow fail on null.
    /// </summary>
    public GameObject player, player2;
    public GameObject mainCamera;
    public GameObject midPoint;
    /// <summary>
    /// Yaw step for the current frame, recomputed in CameraDirection as 10 degrees per second times
    /// the frame time.
    /// </summary>
    private float angle;
    /// <summary>
    /// The two flags choose the swing direction of the pivot; the scene starts with
    /// counterclockwise set, and CameraDirection swaps them at the yaw limits.
    /// </summary>
    public bool clockwise;
    public bool counterclockwise = true;
    public RaycastHit hit;
    public Vector3 toMidpointVector;
    public float playerDistance;
    public float cameraApproach;
    public float cameraDistance;
    public string checkDistance;
    /// <summary>
    /// Only sets the length of the debug ray drawn toward the pivot; it does not affect any game
    /// logic.
    /// </summary>
    public float rayDistance = 100;
    /// <summary>
    /// Set in Awake from PlayerPrefs and read by TalkContents to pick the coroutine; SetCheckTalk
    /// may overwrite it in memory without saving it.
    /// </summary>
    public Talk checkTalk;
    /// <summary>
    /// Expected to be "win" or "lose"; the AFTER_C_RANK_KAREN and AFTER_S_RANK_KAREN scenes branch
    /// on it, and any other value skips straight to ST.Farm.
    /// </summary>
    public string judgement;
    public string tournamentName;
    public TournamentName TN;
    /// <summary>
    /// Recomputed by Result from the saved counts; battle is the divisor in Reward.
    /// </summary>
    public int battle, win, lose;
    /// <summary>
    /// Per-call share of the tournament prize; Reward computes all three values and adds them to
    /// the saved totals.
    /// </summary>
    public int rewardMoney;
    public int rewardRedGem;
    public int rewardGreenGem;
    public float duration = 3.0f;
    /// <summary>
    /// Polled by the win branches of the Karen after-battle scenes, which wait until the matching
    /// Close method clears the flag.
    /// </summary>
    public bool openSNS, openEnd;
    /// <summary>
    /// Start positions for the two monsters, applied in Awake; after that CameraDirection
    /// overwrites both every frame with the monsters' live positions.
    /// </summary>
    public Vector3 p = new Vector3(250, 0.7f, 250);
    public Vector3 p2 = new Vector3(260, 0.7f, 250);
    /// <summary>
    /// World position given to the camera in Start, 3 units above and 10 units behind the default
    /// pivot point (255, 0.7, 250).
    /// </summary>
    public Vector3 cameraPosition = new Vector3(255, 3.7f, 240);
    /// <summary>
    /// Start position of the pivot; CameraDirection replaces it each frame with the centre of the
    /// monsters.
    /// </summary>
    public Vector3 midPointVector = new Vector3(255, 0.7f, 250);

    /// <summary>
    /// Whatever is assigned in the Inspector is replaced in Start by GetComponent on this same
    /// GameObject, so all six components must sit here; GetComponent returns null for a missing
    /// one.
    /// </summary>
    [SerializeField] private SceneTransition ST;
    [SerializeField] private Message M;
    [SerializeField] private BattleTalkAudio BTA;
    [SerializeField] private MyMonster MM;
    [SerializeField] private Tournament T;
    [SerializeField] private Player P;

    /// <summary>
    /// Runs before Start, so the monsters are placed and checkTalk is known before TalkContents is
    /// called.
    /// </summary>
    void Awake()
    {
        SetMonster();
        SetMonster2();
        // The saved string must be a Talk member name. PlayerPrefs.GetString returns an empty
        // string for a missing key and Enum.Parse throws on an empty or unknown name, so
        // "checkTalk" has to be written before this scene loads.
        checkTalk = (Talk)System.Enum.Parse(typeof(Talk), PlayerPrefs.GetString("checkTalk"));
    }

    /// <summary>
    /// Order matters here: the components are fetched first because the fade, the dialogue and
    /// Result all use them, and TalkContents runs last once the camera, nickname and judgement are
    /// set.
    /// </summary>
    void Start()
    {
        MM = GetComponent<MyMonster>();
        M = GetComponent<Message>();
        BTA = GetComponent<BattleTalkAudio>();
        ST = GetComponent<SceneTransition>();
        T = GetComponent<Tournament>();
        P = GetComponent<Player>();

        // Starts the fade in while the dialogue coroutine is launched at the end of Start.
        ST.OnFadeIn();

        // The camera is found by path as a child of MidPoint. Its world position is set first and
        // MidPoint is moved afterwards, and Unity carries children along with their parent. The
        // camera therefore ends up shifted by however far MidPoint moves; if MidPoint already sits
        // at (255, 0.7, 250), the camera stays at (255, 3.7, 240).
        mainCamera = GameObject.Find("MidPoint/Main Camera");
        mainCamera.transform.position = cameraPosition;
        midPoint = GameObject.Find("MidPoint");
        midPoint.transform.position = midPointVector;
        monsterNickname = PlayerPrefs.GetString(MonsterStatus.NICKNAME.ToString());

        // Written by some other scene; only the two Karen after-battle coroutines read it.
        judgement = PlayerPrefs.GetString("judgement");

        // Starts exactly one dialogue coroutine per scene load, chosen by the saved Talk name.
        TalkContents();
    }

    void Update()
    {
        CameraDirection();
    }

    /// <summary>
    /// Moves the first monster to p; SetMonster2 does the same for "Monster2" and p2.
    /// </summary>
    public void SetMonster()
    {
        player = GameObject.Find("Monster");
        player.transform.position = p;
    }

    public void SetMonster2()
    {
        player2 = GameObject.Find("Monster2");
        player2.transform.position = p2;
    }

    /// <summary>
    /// Only NICKNAME and RANK are used in this class, each through ToString() as a PlayerPrefs key,
    /// so the member names themselves are the stored keys.
    /// </summary>
    private enum MonsterStatus
    {
        MONSTER_NAME,
        NICKNAME,
        RANK,
        LIFE,
        POWER,
        WISDOM,
        HIT,
        AVOIDANCE,
        ROBUSTNESS,
        AGE,
        TRUE_AGE,
        MOVE_SPEED,
        AP_SPEED,
        LIFESPAN,
        FATIGUE,
        STRESS,
        LIFE_GC_APTITUDE,
        POWER_GC_APTITUDE,
        WISDOM_GC_APTITUDE,
        HIT_GC_APTITUDE,
        AVOIDANCE_GC_APTITUDE,
        ROBUSTNESS_GC_APTITUDE,
    }

    /// <summary>
    /// Called every frame from Update. It recentres the pivot between the monsters, turns the
    /// camera toward it, refreshes the two distance fields and swings the pivot's yaw back and
    /// forth, moving the child camera with it.
    /// </summary>
    public void CameraDirection()
    {
        // 二体のモンスターの座標
        p = player.transform.position;
        p2 = player2.transform.position;
        // x座標だけ合成
        midPointVector = new Vector3((p.x + p2.x) / 2.0f, 0.7f, 250);
        midPoint.transform.position = midPointVector;
        // ミッドポイントを見るようにカメラを回転
        mainCamera.transform.LookAt(midPoint.transform.position);
        // カメラからミッドポイントへの方向を算出
        toMidpointVector = midPointVector - mainCamera.transform.position;
        // ミッドポイントに飛ばしてみる→レイを使っているので一応色変える
        Ray ray = new Ray(mainCamera.transform.position, toMidpointVector);
        // The ray is only drawn in the Scene view for rayDistance units along the normalised
        // direction; no raycast is made, so hit is never filled here.
        Debug.DrawRay(ray.origin, ray.direction * rayDistance, Color.blue);
        // カメラとミッドポイントの距離
        cameraDistance = toMidpointVector.magnitude;
        // monster,monster2間の距離、モンスターの歩幅に影響
        playerDistance = (p - p2).magnitude;

        // At 10 degrees per second, a swing from 40 to about −40 takes roughly 8 seconds.
        angle = 10 * Time.deltaTime;
        // eulerAngles.y is reported in the range [0, 360) and cast to int, which truncates. With
        // yaw rising from below 40, the flags swap once the truncated value reaches 40. The check
        // under 180 keeps the swap from firing on the wrapped side (320–359) while the yaw climbs
        // back toward 0.
        if (counterclockwise)
        {
            if ((int)midPoint.transform.eulerAngles.y >= 40)
            {
                if ((int)midPoint.transform.eulerAngles.y < 180)
                {
                    counterclockwise = false;
                    clockwise = true;
                }
            }
            // This rotation still runs in the frame where the flags were just swapped. Because
            // clockwise is now true, the next block also runs in that same call and turns back by
            // the same angle, so that frame ends with no net turn.
            midPoint.transform.Rotate(new Vector3(0, angle, 0));
        }
        // Counterpart of the block above. Yaw falls through 0, wraps to 359 and keeps falling
        // until its truncated value is 320 or less while still above 180, at about −40 degrees.
        // The over-180 check stops the swap from firing at small angles such as 30 on the way
        // down.
        if (clockwise)
        {
            if ((int)midPoint.transform.eulerAngles.y <= 320)
            {
                if ((int)midPoint.transform.eulerAngles.y > 180)
                {
                    clockwise = false;
                    counterclockwise = true;
                }
            }
            // Unlike the other turn, after this swap the first block has already run this frame,
            // so this −angle step is applied and the positive turn starts on the next frame.
            midPoint.transform.Rotate(new Vector3(0, -angle, 0));
        }
    }

    /// <summary>
    /// Used as the WaitUntil predicate after every Talk call; each dialogue line waits until
    /// Message reports that its message has ended.
    /// </summary>
    public bool EndMessage()
    {
        return M.GetIsEndMessage();
    }

    /// <summary>
    /// Settles a finished tournament: it reads the saved win/lose counts, credits rewards, may
    /// promote the rank and fills and shows the reward panel. Every call credits rewards again, so
    /// each scene path calls it once.
    /// </summary>
    public void Result()
    {
        tournamentName = T.GetTournamentName;

        // Both counts come from PlayerPrefs. If both are 0, battle is 0 and the integer divisions
        // in Reward throw DivideByZeroException.
        battle = PlayerPrefs.GetInt("win") + PlayerPrefs.GetInt("lose");
        win = PlayerPrefs.GetInt("win");
        lose = PlayerPrefs.GetInt("lose");

        int placings;

        // Reward runs before the placing is decided because it needs the battle and win values set
        // just above; the panel text uses its results.
        Reward();

        // Only a win count of exactly 1 gives first place and a promotion check. Any other count,
        // 0 or 2 alike, shows second place and skips NextRank.
        if (win == 1)
        {
            placings = 1;
            NextRank();
        }
        else
        {
            placings = 2;
        }

        // GameObject.Find only finds active objects, so "Canvas" must be active. Transform.Find
        // also finds inactive children, which lets this reach the text inside the Reward panel
        // before the panel is shown.
        Text rewardTexts = GameObject.Find("Canvas").transform.Find("Reward/Framework/Contents/Result").GetComponent<Text>();
        rewardTexts.text = 
            tournamentName + "\n" +
            "\n" +
            "戦績 " + win + "勝" + lose + "敗　" +
            "順位 " + placings + "位" + "\n" +
            "\n" +
            "賞金 " + rewardMoney + "\n" +
            "\n" +
            "RedGem " + rewardRedGem + "    " + "GreenGem" + rewardGreenGem;

        // The panel is switched on only after its text is filled, so it never shows stale values.
        GameObject.Find("Canvas").transform.Find("Reward").gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the SNS panel and raises the flag that the AFTER_C_RANK_KAREN win branch waits on;
    /// that wait only ends when CloseSNS is called.
    /// </summary>
    public void OpenSNS()
    {
        openSNS = true;

        GameObject.Find("Canvas").transform.Find("SNS").gameObject.SetActive(true);
    }

    /// <summary>
    /// Clearing openSNS is what releases the waiting coroutine to move on to the fade and the
    /// results.
    /// </summary>
    public void CloseSNS()
    {
        openSNS = false;

        GameObject.Find("Canvas").transform.Find("SNS").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same pattern as OpenSNS for the "End" panel, which the AFTER_S_RANK_KAREN win branch waits
    /// on until CloseEnd runs.
    /// </summary>
    public void OpenEnd()
    {
        openEnd = true;

        GameObject.Find("Canvas").transform.Find("End").gameObject.SetActive(true);
    }

    public void CloseEnd()
    {
        openEnd = false;

        GameObject.Find("Canvas").transform.Find("End").gameObject.SetActive(false);
    }

    /// <summary>
    /// Splits each tournament prize evenly per battle and pays the share for each win. Negative
    /// results are raised to 0, and the amounts are then added to the saved money and gem totals.
    /// </summary>
    public void Reward()
    {
        // Division happens before multiplication and is integer division, so the remainder is
        // dropped. For a prize of 1000 over 3 battles with 2 wins: 1000 / 3 = 333, times 2 = 666.
        // A prize smaller than the battle count, such as 2 gems over 3 battles, always pays 0.
        rewardMoney = T.GetTournamentRewardMoney / battle * win;
        rewardRedGem = T.GetTournamentRewardRedGemNumber / battle * win;
        rewardGreenGem = T.GetTournamentRewardGreenGemNumber / battle * win;

        // These clamps only matter if a prize value or the counts are negative; for non-negative
        // input the result is already 0 or more.
        if(rewardMoney <= 0)
        {
            rewardMoney = 0;
        }

        if(rewardRedGem <= 0)
        {
            rewardRedGem = 0;
        }

        if(rewardGreenGem <= 0)
        {
            rewardGreenGem = 0;
        }

        // 報酬
        PlayerPrefs.SetInt(Player.PlayerStatus.RED_GEM_NUMBER.ToString(), PlayerPrefs.GetInt(Player.PlayerStatus.RED_GEM_NUMBER.ToString()) + rewardRedGem);
        // Each total is read, increased and written back, so calling Reward twice in one
        // settlement pays twice.
        PlayerPrefs.SetInt(Player.PlayerStatus.GREEN_GEM_NUMBER.ToString(), PlayerPrefs.GetInt(Player.PlayerStatus.GREEN_GEM_NUMBER.ToString()) + rewardGreenGem);
        PlayerPrefs.SetInt(Player.PlayerStatus.MONEY.ToString(), PlayerPrefs.GetInt(Player.PlayerStatus.MONEY.ToString()) + rewardMoney);
    }

    /// <summary>
    /// Promotes the saved rank one step, but only when the tournament just won is the official one
    /// for the monster's current rank. Winning a lower- or higher-rank tournament leaves the rank
    /// as it is.
    /// </summary>
    public void NextRank()
    {
        Debug.Log(tournamentName);

        // MM.Rank must be one of the six single-letter strings; any other value matches no case
        // and changes nothing. The new rank is written only to PlayerPrefs under the RANK key.
        switch (MM.Rank)
        {
            // EランクからDランクへ
            case "E":
                if (tournamentName == TournamentName.OFFICIAL_E_RANK.ToString())
                {
                    // Going from E to D also saves a "true" flag under this key; no code here
                    // reads it.
                    PlayerPrefs.SetString("Become_D_Rank_KAREN_Talk",
                        "true");
                    PlayerPrefs.SetString(MonsterStatus.RANK.ToString(), "D");
                }
                break;
            // DランクからCランクへ
            case "D":
                if (tournamentName == TournamentName.OFFICIAL_D_RANK.ToString())
                {
                    PlayerPrefs.SetString(MonsterStatus.RANK.ToString(), "C");
                }
                break;
            // CランクからBランクへ
            case "C":
                if (tournamentName == TournamentName.OFFICIAL_C_RANK.ToString())
                {
                    PlayerPrefs.SetString(MonsterStatus.RANK.ToString(), "B");
                }
                break;
            // BランクからAランクへ
            case "B":
                if (tournamentName == TournamentName.OFFICIAL_B_RANK.ToString())
                {
                    PlayerPrefs.SetString(MonsterStatus.RANK.ToString(), "A");
                }
                break;
            // AランクからSランクへ
            case "A":
                if (tournamentName == TournamentName.OFFICIAL_A_RANK.ToString())
                {
                    PlayerPrefs.SetString(MonsterStatus.RANK.ToString(), "S");
                }
                break;
            // Sランクで優勝したら
            case "S":
                // At S there is no higher rank, so winning the S-rank official writes "S" again
                // and the rank stays where it is.
                if (tournamentName == TournamentName.OFFICIAL_S_RANK.ToString())
                {
                    PlayerPrefs.SetString(MonsterStatus.RANK.ToString(), "S");
                }
                break;
        }
    }

    /// <summary>
    /// Maps the current tournament to its matching pre-battle talk, but leaves checkTalk alone when
    /// it already holds AFTER_BATTLE. Only the field changes, not the saved key, so it affects the
    /// scene only if called before TalkContents.
    /// </summary>
    public void SetCheckTalk()
    {
        // Enum.Parse throws if the tournament name is not exactly a TournamentName member.
        TN = (TournamentName)System.Enum.Parse(typeof(TournamentName), T.GetTournamentName);
        switch (TN)
        {
            case TournamentName.OFFICIAL_E_RANK:
                if (checkTalk != Talk.AFTER_BATTLE)
                {
                    checkTalk = Talk.OFFICIAL_E_RANK;
                }
                break;
            case TournamentName.OFFICIAL_D_RANK:
                if (checkTalk != Talk.AFTER_BATTLE)
                {
                    checkTalk = Talk.OFFICIAL_D_RANK;
                }
                break;
            case TournamentName.OFFICIAL_C_RANK:
                // For C rank, the plain talk is chosen only after the saved C_RANK_KAREN flag
                // reads ALREADY. Until then, and also while checkTalk is AFTER_C_RANK_KAREN or
                // AFTER_BATTLE, checkTalk keeps its current value.
                if (PlayerPrefs.GetString(Talk.C_RANK_KAREN.ToString()) == Experience.ALREADY.ToString())
                {
                    if (checkTalk != Talk.AFTER_C_RANK_KAREN &&
                        checkTalk != Talk.AFTER_BATTLE)
                    {
                        checkTalk = Talk.OFFICIAL_C_RANK;
                    }
                }
                break;
            case TournamentName.OFFICIAL_B_RANK:
                if (checkTalk != Talk.AFTER_BATTLE)
                {
                    checkTalk = Talk.OFFICIAL_B_RANK;
                }
                break;
            case TournamentName.OFFICIAL_A_RANK:
                if (checkTalk != Talk.AFTER_BATTLE)
                {
                    checkTalk = Talk.OFFICIAL_A_RANK;
                }
                break;
            case TournamentName.OFFICIAL_S_RANK:
                if (checkTalk != Talk.AFTER_BATTLE)
                {
                    checkTalk = Talk.OFFICIAL_S_RANK;
                }
                break;
        }
    }

    /// <summary>
    /// The only entry point that starts a dialogue; Start calls it once.
    /// </summary>
    public void TalkContents()
    {
        // StartCoroutine with a string makes Unity look up a method of that name on this
        // MonoBehaviour, private ones included. It works only because every Talk member has a
        // coroutine here with exactly the same name.
        StartCoroutine(checkTalk.ToString());
    }

    /// <summary>
    /// Pre-battle scene for the C-rank meeting with Karen. After the last line it marks the scene
    /// as seen and saves AFTER_C_RANK_KAREN as the next talk before handing off to the battle.
    /// </summary>
    private IEnumerator C_RANK_KAREN()
    {
        // Every line in these scenes follows the same three steps: Talk with the speaker's enum
        // name and a face cast to int, wait until the message ends, then wait one more frame.
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Cランク公式戦。\n" +
            "ここまでがチュートリアルだよ");
        yield return new WaitUntil(() => EndMessage());
        // The extra frame means the next Talk call always starts on a frame after the one in which
        // the previous message reported its end.
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "対戦相手のレベルが1段階上がるから、\n" +
            "気を引き締めて頑張ろうね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
            "・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "――カレン！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
            "フィア！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "カレンもこの大会来てたんだね！\n" +
            "調子はどう？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
            "今日はちょっと調子いいわ\n" +
            "あと１勝で優勝よ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "へ！？\u3000私たちも次勝てば優勝だよ！？\n" +
            "ってことは――");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "優勝争いってことね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
            "ま、まさかカレンと優勝争い\n" +
            "することになるなんて・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "いいわ、フィアがどれだけ成長したか見てあげる\n" +
            "油断も手抜きも一切しないわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
            "も、もちろんだよ！\u3000正々堂々、真剣勝負だよっ！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
            "そうね、じゃあまた後で\n" +
            "楽しみにしてるわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
            "優勝決定戦がまさかカレンとだなんて・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
            "とにかく、実力を出し切れるように頑張ろうね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Saving ALREADY here is what later lets SetCheckTalk switch C-rank tournaments to the
        // plain OFFICIAL_C_RANK talk.
        PlayerPrefs.SetString(Talk.C_RANK_KAREN.ToString(), Experience.ALREADY.ToString());
        PlayerPrefs.SetString("checkTalk", Talk.AFTER_C_RANK_KAREN.ToString());
        // Awake reads "checkTalk" the next time this component wakes, so the saved
        // AFTER_C_RANK_KAREN value selects the after-battle scene.
        ST.Battle();
    }

    /// <summary>
    /// Post-battle scene for the C-rank Karen match, branching on judgement. Both branches run
    /// Result and wait for a click before ST.Farm; a judgement other than "win" or "lose" goes
    /// straight to ST.Farm with no settlement.
    /// </summary>
    private IEnumerator AFTER_C_RANK_KAREN()
    {
        // Exact, case-sensitive string match against the value read in Start.
        switch (judgement)
        {
            case "win":
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "・・・!");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                // P.PlayerName is read when each line is built, so the player's name appears in
                // the dialogue.
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "勝ったっ！\u3000勝ったよ" + P.PlayerName + "さん！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "嘘・・・この私がフィアに負けるなんて・・・っ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "・・・。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "・・・そうか、" + P.PlayerName + "あなたね\n" +
                    "フィアをここまでのブリーダーにするなんて・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "勝ったっ！\u3000勝ったよカレン～！\n" +
                    "うわぁぁん！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "ちょっ、なんで倒した相手と喜んでるのよっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "あーもうっ顔ぐちゃぐちゃよ。\n" +
                    "ほら、ハンカチ使いなさい。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD,
                    "全く・・・泣きたいのはこっちなのに・・・。\n" +
                    "まさかフィアに負けるだなんて・・・。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "ううん・・・私一人の力じゃ絶対勝てなかったよ\n" +
                    P.PlayerName + "さんと・・・カレンのおかげだよっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "私のおかげ？\u3000――私は何もしてないわよ？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
                    "そんなことないよ！\u3000カレンが学校で教えてくれた\n" +
                    "育成方法や戦術が役に立ったんだよっ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "これがなかったら、私、ファームの仕事全部\n" +
                    P.PlayerName + "さんに任せることになってたよ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "いや、それはダメでしょ・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD,
                    "はぁ～、まさかフィアに負けるなんてね・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "次会ったら、絶対に負けないわ！\n" +
                    "覚悟してなさいっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "・・・うんっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "じゃあ表彰式いこっか！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                // Dialogue pauses here until something calls CloseSNS; only then does the fade
                // begin.
                OpenSNS();
                yield return new WaitUntil(() => !openSNS);
                yield return null;
                // Result runs only once the fade reports an alpha above 1, so the reward panel is
                // filled while the screen is covered; the extra frame follows that check.
                ST.OnFadeOut2();
                yield return new WaitUntil(() => ST.GetAlpha() > 1);
                yield return null;
                // Settles rewards and rank and shows the panel before the fade in reveals it.
                Result();
                // The closing line waits until the fade in reports an alpha of 0 or less.
                ST.OnFadeIn();
                yield return new WaitUntil(() => ST.GetAlpha() <= 0);
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "今回の大会結果だよ。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;
                // GetMouseButtonDown(0) is true only in the frame the primary button is pressed,
                // so this waits for a fresh click after the last line ends.
                yield return new WaitUntil(() => Input.GetMouseButtonDown(0));
                yield return null;
                break;
            // Unlike the win branch, no SNS panel and no fade out come before Result here; the
            // panel is filled and OnFadeIn is called right after the last line.
            case "lose":
                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE,
                    "やったっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "ま、負け・・・ちゃった・・・。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "ははっ・・・、やっぱり私なんかが\n" +
                    "カレンに勝てる訳ないよね・・・。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "そんなことないわっ！\u3000\n" +
                    "しばらく見ない間に見違えたわよ、フィア！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "・・・ほんと？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "うん・・・本当にギリギリの戦いだったわ\n" +
                    "学生時代のフィアじゃ考えられない");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "そ、そうなのかな・・・？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "とにかく、もっと自信を持ちなさい！\n" +
                    "あなたはもう・・・弱くなんかないわっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "カレン・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;
                
                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "フィアがここまで変わったのは\n" + P.PlayerName + "、きっとあなたのおかげね");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
                    "フィアのこと、これからもよろしく頼んだわよっ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "じゃあ、フィア\n" +
                    "また大会で会いましょ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "うんっ、真剣に戦ってくれてありがとね！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    P.PlayerName + "さんっ、" + P.PlayerName + "さん！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "カレンが私のこと、よろしくだってっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "カレンは人によろしくって頭下げること、\n" +
                    "ほとんどないんだよっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "もしかしたら" + P.PlayerName + "さんは\n" +
                    "すごいブリーダーなのかも知れないねっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "じゃあ表彰式行こっか！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;
                // ここに報酬清算と表彰
                Result();
                // Result has just run with the screen still visible; the following steps match the
                // win branch from the fade in onward.
                ST.OnFadeIn();
                yield return new WaitUntil(() => ST.GetAlpha() <= 0);
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "今回の大会結果だよ。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;
                yield return new WaitUntil(() => Input.GetMouseButtonDown(0));
                yield return null;
                break;
        }
        // Reached after either branch, and directly when judgement matches neither case.
        ST.Farm();
    }

    /// <summary>
    /// Pre-battle scene for the S-rank meeting with Karen. Like the C-rank version, it marks itself
    /// as seen and saves AFTER_S_RANK_KAREN before the battle.
    /// </summary>
    private IEnumerator S_RANK_KAREN()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Sランク公式戦。\n" +
            "最高グレードの大会だよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Uses the nickname read from PlayerPrefs in Start, not MM.
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "優勝して" + monsterNickname + "の名前を\n" +
            "歴史に刻んじゃおう！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
            "久しぶりね、フィア");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "カレンっ！\u3000久しぶり！\n" +
            "会いたかっ――・・・おっとっとストップストップ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
            "あらっ、今日は飛びついて来ないのね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
            "と、当然だよっ！\u3000もう私も大人なんだからっ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE,
            "ふふっ、嬉しい反面、ちょっと悲しくもあるわね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "フィア、今日の公式戦\n" +
            "私達の同期もたくさん来ているわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
            "みんな信じられないみたい\n" +
            "まさかフィアがSランクになってるなんて");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "でも、私だけは信じてたわ\n" +
            "あなた達の事");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "あなた達なら必ずここまでくると確信してた");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "私はずっとこの日を待ってたの");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "最高の舞台、大勢の観客、\n" +
            "そして親友との――いや、ライバルとの最終決戦");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "私はこの日のためにずっと準備してきたわ\n" +
            "あなた達も・・・同じみたいね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
            "もう語ることは何もないわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
            "最高の時間にしましょう");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK,
            "・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK,
            "・・・カレン、凄い迫力だったね・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL,
            "ちょっと気圧されちゃった");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
            "でもでも、私達もここまで頑張ってきたんだから\n" +
            "大丈夫だよね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "悔いの残らないよう、頑張ろうね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Nothing in this class reads the saved S_RANK_KAREN flag; SetCheckTalk has no such check
        // for S rank.
        PlayerPrefs.SetString(Talk.S_RANK_KAREN.ToString(), Experience.ALREADY.ToString());
        PlayerPrefs.SetString("checkTalk", Talk.AFTER_S_RANK_KAREN.ToString());
        // The saved AFTER_S_RANK_KAREN value picks the scene that Awake starts the next time this
        // component wakes.
        ST.Battle();
    }

    /// <summary>
    /// Post-battle scene for the S-rank Karen match, built like AFTER_C_RANK_KAREN but using the
    /// End panel instead of the SNS panel. An unknown judgement again goes straight to ST.Farm.
    /// </summary>
    private IEnumerator AFTER_S_RANK_KAREN()
    {
        switch (judgement)
        {
            case "win":
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "勝ったっ！\u3000勝ったよ" + P.PlayerName + "さん！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                // カレンは笑顔
                // 拍手してあげなさい

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "悔しいけど、今回は素直に認めるわ\n" +
                    "あなた達の勝ちよ、本当におめでとう");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "ありがとう！\u3000これもみんなの――");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "みんなのおかげ――じゃないでしょ？\n" +
                    "これはあなた達の力よ、自信を持ちなさい");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "わ、私達の・・・力・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
                    "うん、本当に、本当に強くなったね・・・フィア");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "カレン・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
                    "分かったらシャキッとしなさい！\u3000\n" +
                    "チャ・ン・ピ・オ・ン");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
                    "チ、チチチチャンピオン！？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "やっぱりまだ気づいてなかったのね・・・\n" +
                    "今ので勝利数がトップ、優勝よ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "う、うそ・・・ゆ、夢じゃないよね！？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "負けたこっちとしては、夢であって欲しいわ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "やった！\u3000やったよ" + P.PlayerName + "さん！\n" +
                    "優勝だよ！トップリーグで優勝したんだよ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "分かったらさっさと表彰台に上がってきなさい\n" +
                    "みんな待ってるわよ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "うんっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "あのね、カレン");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "どうした？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "あの表彰台にあがったら、\n" +
                    "きっと、これからみんなの目標になるんだよね");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "ま、まぁ・・・そうなるわね");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "じゃあもう泣き言も言えなくなるね\n" +
                    "だから――1つ、お願いを聞いてもらっていいかな？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "何よ、改まって。\n" +
                    "別にフィアのお願いだったらいつでも――わっ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "すりすり・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD,
                    "フィア・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "ごめんね・・・どうしてもこうしたかったの\n" +
                    "だから、もう少しだけ、カレンの温もりを感じさせて");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "あぁ・・・やっぱりカレンのにおい好きだなぁ・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "もぅ・・・大人になったんじゃなかったの？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "今はまだ、チャンピオンじゃないから子供でいーのっ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE,
                    "よしよし・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "えへへ・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "あのね、カレン");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "うん？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "ここまで来るの本当に大変だったよ・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
                    "うん・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "大会のモンスターはすごく強いし、\n" +
                    "お金はどんどん減っていくし・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "生まれて初めて一生懸命やって、\n" +
                    "それでも結果が出なくて・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "何度も何度も折れそうになって・・・\n" +
                    "くじけそうになって・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "当然だよね、これまでずっとカレンに頼ってばっかりで、\n" +
                    "自分では何も頑張ってこなかったんだから");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "それでも、カレンは私を助けてくれて、\n" +
                    "応援してくれて");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "そんなカレンに近づきたくて、\n" +
                    "追い越したくて");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "今なら本当に分かるよ、カレンがどれだけ努力してたか\n" +
                    "それを続けるのがどれだけ大変か・・・");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD,
                    "・・・っ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "カレンは今までも、これからも、\n" +
                    "私の憧れだよ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL,
                    "フィア・・・ぐすんっ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "あれっ？\u3000もしかしてカレン、泣いてる？");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "な、泣いてなんかないわよ・・・っ！\n" +
                    "ちょっと・・・目にゴミが入っただけよっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "ふふっ、これからも、ずっと、ずーっと、\n" +
                    "一緒に頑張ろうねっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY,
                    "と、当然でしょっ！\u3000\n" +
                    "さぁ、早くみんなのところに行きなさい");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
                    "うんっ！\n" +
                    "じゃあ行こっか！" + P.PlayerName + "さんっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                // Waits until CloseEnd clears openEnd before fading out and settling.
                OpenEnd();
                yield return new WaitUntil(() => !openEnd);
                yield return null;

                // Same order as the C-rank win branch: fade out to covered, settle while covered,
                // fade in, closing line, click.
                ST.OnFadeOut2();
                yield return new WaitUntil(() => ST.GetAlpha() > 1);
                yield return null;
                Result();
                ST.OnFadeIn();
                yield return new WaitUntil(() => ST.GetAlpha() <= 0);
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "今回の大会結果だよ。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;
                yield return new WaitUntil(() => Input.GetMouseButtonDown(0));
                yield return null;

                break;
            // As in the C-rank lose branch, Result runs without a fade out first.
            case "lose":
                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE,
                    "やったっ・・・やったっ！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "ま、負け・・・ちゃった・・・。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
                    "いい勝負だったわ\n" +
                    "またいつでもかかってきなさい");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
                    "負けちゃったね・・・\n" +
                    "かなり惜しかったんだけどなぁ");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                // This line reads the nickname from MM, while other scenes use monsterNickname
                // from PlayerPrefs.
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL,
                    "悔しいけど仕方ないね、切り替えて\n" +
                    MM.Nickname + "ともう一回頑張ろうね！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "じゃあ表彰式行こっか！");
                yield return new WaitUntil(() => EndMessage());
                yield return null;

                // Settlement for a loss still pays the per-win share, which is 0 only when the
                // saved win count is 0.
                Result();
                ST.OnFadeIn();
                yield return new WaitUntil(() => ST.GetAlpha() <= 0);
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
                    "今回の大会結果だよ。");
                yield return new WaitUntil(() => EndMessage());
                yield return null;
                yield return new WaitUntil(() => Input.GetMouseButtonDown(0));
                yield return null;
                break;
        }
        // Reached after either branch, and directly when judgement matches neither case.
        ST.Farm();
    }

    /// <summary>
    /// Short pre-battle talk for the E-rank official; it saves AFTER_BATTLE so the generic
    /// settlement scene runs after the battle.
    /// </summary>
    private IEnumerator OFFICIAL_E_RANK()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD,
            "ついに来たね、Eランク公式戦。\n" +
            "ちょっと緊張するなぁ・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            monsterNickname + "も調子いいみたいだし、\n" +
            "頑張って優勝しようね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Saved before ST.Battle so Awake picks the AFTER_BATTLE coroutine the next time this
        // component wakes.
        PlayerPrefs.SetString("checkTalk", Talk.AFTER_BATTLE.ToString());
        ST.Battle();
    }

    /// <summary>
    /// Generic post-battle scene used after every official tournament except those followed by a
    /// Karen scene. It ignores judgement and always settles.
    /// </summary>
    private IEnumerator AFTER_BATTLE()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
        "じゃあ表彰式いこっか");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Settlement happens only after the fade reports an alpha above 1, so the panel is filled
        // while hidden.
        ST.OnFadeOut2();
        yield return new WaitUntil(() => ST.GetAlpha() > 1);
        yield return null;
        Result();
        ST.OnFadeIn();
        yield return new WaitUntil(() => ST.GetAlpha() <= 0);
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "今回の大会結果だよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        // Waits for a fresh primary click after the closing line before ST.Farm.
        yield return new WaitUntil(() => Input.GetMouseButtonDown(0));
        yield return null;
        ST.Farm();
    }

    /// <summary>
    /// Same two-line pattern as OFFICIAL_E_RANK, with D-rank wording; it also saves AFTER_BATTLE
    /// next.
    /// </summary>
    private IEnumerator OFFICIAL_D_RANK()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Dランク公式戦。\n" +
            "若手モンスターの登竜門だよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            monsterNickname + "も調子いいみたいだし、\n" +
            "頑張って優勝しようね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        PlayerPrefs.SetString("checkTalk", Talk.AFTER_BATTLE.ToString());
        ST.Battle();
    }

    /// <summary>
    /// Same lines as the opening of C_RANK_KAREN without the Karen exchange. It saves AFTER_BATTLE,
    /// so no Karen after-scene follows and no C_RANK_KAREN flag is written.
    /// </summary>
    private IEnumerator OFFICIAL_C_RANK()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Cランク公式戦。\n" +
            "ここまでがチュートリアルだよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "対戦相手のレベルが1段階上がるから、\n" +
            "気を引き締めて頑張ろうね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        PlayerPrefs.SetString("checkTalk", Talk.AFTER_BATTLE.ToString());
        ST.Battle();
    }

    /// <summary>
    /// Same pattern as the other plain officials, with B-rank wording, followed by AFTER_BATTLE.
    /// </summary>
    private IEnumerator OFFICIAL_B_RANK()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Bランク公式戦。\n" +
            "ここを抜け出すのは至難の業だよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            monsterNickname + "も調子いいみたいだし、\n" +
            "頑張って優勝しようね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        PlayerPrefs.SetString("checkTalk", Talk.AFTER_BATTLE.ToString());
        ST.Battle();
    }

    /// <summary>
    /// Same pattern as the other plain officials, with A-rank wording, followed by AFTER_BATTLE.
    /// </summary>
    private IEnumerator OFFICIAL_A_RANK()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Aランク公式戦。\n" +
            "ここを抜けたら最高グレードだよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            monsterNickname + "も調子いいみたいだし、\n" +
            "頑張って優勝しようね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        PlayerPrefs.SetString("checkTalk", Talk.AFTER_BATTLE.ToString());
        ST.Battle();
    }

    /// <summary>
    /// Plain S-rank pre-battle talk that includes a short exchange with Karen. Unlike the other
    /// plain officials it saves AFTER_S_RANK_KAREN, so the Karen post-battle scene follows even
    /// though S_RANK_KAREN did not play.
    /// </summary>
    private IEnumerator OFFICIAL_S_RANK()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL,
            "ついに来たね、Sランク公式戦。\n" +
            "最高グレードの大会だよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "優勝して" + monsterNickname + "の名前を\n" +
            "歴史に刻んじゃおう！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2,
            "久しぶり、フィア");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "あっ、カレン！\u3000久しぶりっ！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
            "ふ～ん、フィアのモンスター、かなり鍛えてきたようね\n" +
            "でも、私も負けないからね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Uses MM.MonsterName here instead of the PlayerPrefs nickname used earlier in this scene.
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY,
            "えっへん、強くなった" + MM.MonsterName + "に期待しててね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL,
            "ふふっ、楽しみにしているわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE,
            "じゃあ、実力が出せるように頑張ろうねっ！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Saving AFTER_S_RANK_KAREN makes the next wake run the Karen after-scene, which branches
        // on judgement rather than always settling like AFTER_BATTLE.
        PlayerPrefs.SetString("checkTalk", Talk.AFTER_S_RANK_KAREN.ToString());
        ST.Battle();
    }
}

/*
 * Runs a battle from a click-started Ready/GO countdown to the result and the scene change,
 * polling every frame from Update. A knockout of either monster, or the timer reaching zero, ends
 * the battle. endCount then acts as a staged timeline: stopCountDown freezes it at a stage until
 * the player clicks, and each click moves it to the next stage. The result and a win or loss
 * counter are written to PlayerPrefs. A last click, once endCount reaches 5, ages the player's
 * monster, saves its stats, advances the date and starts the transition.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleJudge : MonoBehaviour {
    /// <summary>
    /// All nine component references below are looked up again in Start, so inspector assignments
    /// to them are overwritten. MM, EM, BB, BT and D come from this GameObject; the rest come from
    /// the GameSystem object.
    /// </summary>
    [SerializeField] MyMonster MM;
    [SerializeField] EnemyMonster EM;
    [SerializeField] BattleButton BB;
    [SerializeField] BattleTimer BT;
    [SerializeField] BattleAnimation BA;
    [SerializeField] SceneTransition ST;
    [SerializeField] BattleAudio BAU;
    [SerializeField] Tournament T;
    [SerializeField] Date D;

    //"Ready or Go"の判定
    [SerializeField] bool countdown;
    /// <summary>
    /// Seconds since the starting click. Crossing 2 shows GO, and crossing 3 starts the battle and
    /// resets this to 0.
    /// </summary>
    [SerializeField] float count;

    /// <summary>
    /// Once true, it blocks a second countdown, because BattleStart starts one only while this and
    /// battleEnd are false. Within this class nothing clears it; only the GetBattleStart setter
    /// can.
    /// </summary>
    [SerializeField] bool battleStart;

    //シーン遷移の判定(直接はしない)
    [SerializeField] bool nextScene;

    [SerializeField] bool battleEnd;
    /// <summary>
    /// Staged timeline for the ending. A KO waits at 2 and jumps to 3 on a click. A time-up waits
    /// at 1 and jumps to 2, then waits at 3 and jumps to 4. Every path finishes once this reaches
    /// 5.
    /// </summary>
    [SerializeField] float endCount;
    /// <summary>
    /// While true, endCount stops growing, so (int)endCount keeps matching the current stage and
    /// the click check is retried every frame.
    /// </summary>
    [SerializeField] bool stopCountDown;
    /// <summary>
    /// Set after the final click so stats are saved and the date advanced only once, even though
    /// GameIsOver keeps running every frame.
    /// </summary>
    [SerializeField] bool finalClick;
    //時間切れの際の勝敗判定のために、残り体力,体力をfloatにキャスト
    [SerializeField] float remainedLife;
    [SerializeField] float remainedLife2;

    [SerializeField] TournamentRank TR;

    /// <summary>
    /// Member names are used as PlayerPrefs keys through ToString(), so renaming one changes which
    /// saved value is read or written.
    /// </summary>
    enum MonsterStatus {
        MONSTER_NAME,
        NICKNAME,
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
    }

    /// <summary>
    /// Same key scheme for the opponent's saved stats; here only LIFE2 is read, as the opponent's
    /// full life.
    /// </summary>
    enum EnemyStatus {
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
    }

    public enum TournamentRank {
        S,
        A,
        B,
        C,
        D,
        E
    }

    /// <summary>
    /// Runs once before the first Update. GameObject.Find returns null when no GameSystem object
    /// exists, and the GetComponent calls would then throw.
    /// </summary>
    void Start() {
        MM = gameObject.GetComponent<MyMonster>();
        D = gameObject.GetComponent<Date>();
        EM = gameObject.GetComponent<EnemyMonster>();
        BB = gameObject.GetComponent<BattleButton>();
        BT = gameObject.GetComponent<BattleTimer>();
        BA = GameObject.Find("GameSystem").GetComponent<BattleAnimation>();
        ST = GameObject.Find("GameSystem").GetComponent<SceneTransition>();
        BAU = GameObject.Find("GameSystem").GetComponent<BattleAudio>();
        T = GameObject.Find("GameSystem").GetComponent<Tournament>();

        BAU.PlayFanfareBGM(T.GetTournamentRank);
    }

    /// <summary>
    /// BattleStart runs before GameIsOver in the same frame, and both poll input and timers every
    /// frame rather than reacting to events.
    /// </summary>
    void Update() {
        BattleStart();
        GameIsOver();
    }

    public bool BattleEnd {
        get {
            return battleEnd;
        }
        set {
            battleEnd = value;
        }
    }

    public bool GetBattleStart {
        set {
            battleStart = value;
        }
        get {
            return battleStart;
        }
    }

    /// <summary>
    /// Only the first left click while idle starts the countdown. Example: after 2.4 s of frames,
    /// (int)count is 2 and GO is shown. Once count reaches 3.0 the battle begins and count returns
    /// to 0, so neither check fires again.
    /// </summary>
    public void BattleStart() {

        if (!countdown && Input.GetMouseButtonDown(0) && !battleStart && !battleEnd) {
            BB.ButtonDisabled();
            BAU.StopFanfareBGM(T.GetTournamentRank);

            // ReadyGO is reached through the Canvas transform because GameObject.Find only returns
            // active objects, while Transform.Find also reaches inactive children.
            GameObject.Find("Canvas/Status").SetActive(false);
            GameObject.Find("Canvas").transform.Find("ReadyGO").gameObject.SetActive(true);
            countdown = true;
        }

        if (countdown) { count += Time.deltaTime; }

        if ((int)count == 2) {
            GameObject.Find("Canvas/ReadyGO").GetComponent<Text>().text = "GO !!";
        }

        if ((int)count == 3) {
            GameObject.Find("Canvas/ReadyGO").SetActive(false);
            battleStart = true;
            countdown = false;
            count = 0f;
            // Buttons are re-enabled only here, after being disabled at the click, so input stays
            // blocked for the whole countdown.
            BAU.PlayBattleBGM(T.GetTournamentRank);
            BB.ButtonAble();
        }
    }

    /// <summary>
    /// The player's KO is tested first, so if both lives are 0 or less the battle counts as a loss.
    /// The time-up block is a separate if and runs whether or not a KO branch also ran.
    /// </summary>
    public void GameIsOver() {
        //バトル終了(時間切れ以外)
        //プレイヤー側が判定
        if (MM.Life <= 0) {
            // These steps repeat every frame while the life stays at 0 or below, not just once.
            BAU.StopBattleBGM(T.GetTournamentRank);
            battleEnd = true;
            BB.ButtonDisabled();
            //プレイヤーのアニメーション
            BA.Animations("KO");

            if (!stopCountDown) { endCount += Time.deltaTime; }

            // Example: endCount grows past 2 and stopCountDown freezes it there. The click sets it
            // to 3 and resumes counting, so about two seconds later it reaches 5 and the final
            // click below is accepted.
            if ((int)endCount == 2 && !nextScene) {
                stopCountDown = true;
                GameObject.Find("Canvas").transform.Find("KO").gameObject.SetActive(true);

                if (Input.GetMouseButtonDown(0)) {
                    GameObject.Find("Canvas/KO").GetComponent<Text>().text = "Lost";
                    BA.Animations2("GLAD");

                    BAU.PlayBGM("Lose");
                    // judgement holds the latest result and lose is a running total. GetInt
                    // returns 0 when the key is absent, so the first loss stores 1.
                    PlayerPrefs.SetString("judgement", "lose");
                    PlayerPrefs.SetInt("lose", PlayerPrefs.GetInt("lose") + 1);
                    endCount = 3f;
                    stopCountDown = false;
                    nextScene = true;
                }
            }
        } else if (EM.Life2 <= 0) {
            BAU.StopBattleBGM(T.GetTournamentRank);
            battleEnd = true;
            BB.ButtonDisabled();
            BA.Animations2("KO");
            if (!stopCountDown) { endCount += Time.deltaTime; }

            if ((int)endCount == 2 && !nextScene) {
                stopCountDown = true;
                GameObject.Find("Canvas").transform.Find("KO").gameObject.SetActive(true);

                if (Input.GetMouseButtonDown(0)) {
                    GameObject.Find("Canvas/KO").GetComponent<Text>().text = "Win";
                    BA.Animations("GLAD");

                    BAU.PlayBGM("Win");
                    PlayerPrefs.SetString("judgement", "win");
                    PlayerPrefs.SetInt("win", PlayerPrefs.GetInt("win") + 1);
                    endCount = 3f;
                    stopCountDown = false;
                    nextScene = true;

                }
            }
        }

        //時間切れ
        if ((int)BT.Timer == 0) {
            battleEnd = true;
            BB.ButtonDisabled();
            // Shown until the first click hides it for the life panel; the result shows it again.
            if ((int)endCount == 0) { GameObject.Find("Canvas").transform.Find("TimeUpText").gameObject.SetActive(true); }

            if (!stopCountDown) { endCount += Time.deltaTime; }

            // Stage 1 waits for a click that shows the life comparison and jumps to 2. Stage 3
            // waits for a click that shows the result and jumps to 4.
            if ((int)endCount == 1 && !nextScene) {
                stopCountDown = true;
                BAU.StopBattleBGM(T.GetTournamentRank);

                if (Input.GetMouseButtonDown(0)) {
                    GameObject.Find("Canvas/TimeUpText").SetActive(false);
                    GameObject.Find("Canvas").transform.Find("TimeUp").gameObject.SetActive(true);

                    //選手のデータ(名前と残り体力)
                    GameObject.Find("TimeUp/Player/Name/Text").GetComponent<Text>().text = MM.Nickname;
                    GameObject.Find("TimeUp/Player2/Name/Text").GetComponent<Text>().text = EM.Nickname2;
                    // The float cast makes this a float division. A life of 150 against a stored
                    // LIFE of 300 gives 50, shown as 50.00%. A stored value of 0 gives infinity or
                    // NaN instead of an exception.
                    remainedLife = ((float)MM.Life / PlayerPrefs.GetInt(MonsterStatus.LIFE.ToString())) * 100;
                    remainedLife2 = ((float)EM.Life2 / PlayerPrefs.GetInt(EnemyStatus.LIFE2.ToString())) * 100;
                    GameObject.Find("TimeUp/Player/Life").GetComponent<Slider>().value = remainedLife;
                    GameObject.Find("TimeUp/Player2/Life").GetComponent<Slider>().value = remainedLife2;
                    GameObject.Find("TimeUp/Player/Life/Text").GetComponent<Text>().text = remainedLife.ToString("N2") + "%";
                    GameObject.Find("TimeUp/Player2/Life/Text").GetComponent<Text>().text = remainedLife2.ToString("N2") + "%";
                    endCount = 2f;
                    stopCountDown = false;
                }
            } else if ((int)endCount == 3 && !nextScene) {
                stopCountDown = true;

                if (Input.GetMouseButtonDown(0)) {
                    GameObject.Find("Canvas/TimeUp").SetActive(false);
                    GameObject.Find("Canvas").transform.Find("TimeUpText").gameObject.SetActive(true);

                    // If either percentage is NaN, none of the three comparisons holds, so no
                    // result is shown or saved, yet the steps after still move on to the final
                    // stage.
                    if (remainedLife == remainedLife2) {
                        GameObject.Find("Canvas/TimeUpText").GetComponent<Text>().text = "Won";
                        BA.Animations("GLAD");
                        //引き分けの場合はとりあえず勝ち
                        BAU.PlayBGM("Win");
                        PlayerPrefs.SetString("judgement", "win");
                        PlayerPrefs.SetInt("win", PlayerPrefs.GetInt("win") + 1);
                    } else if (remainedLife > remainedLife2) {
                        GameObject.Find("Canvas/TimeUpText").GetComponent<Text>().text = "Won";
                        BA.Animations("GLAD");
                        BAU.PlayBGM("Win");
                        PlayerPrefs.SetString("judgement", "win");
                        PlayerPrefs.SetInt("win", PlayerPrefs.GetInt("win") + 1);
                    } else if (remainedLife < remainedLife2) {
                        GameObject.Find("Canvas/TimeUpText").GetComponent<Text>().text = "Lost";
                        BA.Animations2("GLAD");
                        BAU.PlayBGM("Lose");
                        PlayerPrefs.SetString("judgement", "lose");
                        PlayerPrefs.SetInt("lose", PlayerPrefs.GetInt("lose") + 1);
                    }

                    endCount = 4f;
                    nextScene = true;
                    stopCountDown = false;
                }
            }
        }

        //シーン遷移時のパラメータ更新
        if (nextScene && endCount >= 5f && !finalClick) {
            if (Input.GetMouseButtonDown(0)) {
                MM.Fatigue += 20;
                MM.Stress = 0;
                MM.Age++;
                MM.TrueAge++;
                PlayerPrefs.SetInt(MonsterStatus.FATIGUE.ToString(), MM.Fatigue);
                PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
                PlayerPrefs.SetInt(MonsterStatus.AGE.ToString(), MM.Age);
                PlayerPrefs.SetInt(MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);

                D.TrainingAddDate();
                finalClick = true;
                ST.BattleTalk();
            }
        }
    }
}

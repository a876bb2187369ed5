/*
 * Runs the farm screen's start-of-turn dialogue. Start fetches the sibling components and calls
 * ST.Dead when the monster's age is past its lifespan. It then advances the retirement warning
 * stage and launches MonsterCondition. That coroutine plays its sections in a fixed order:
 * revival, Karen's visit, monthly food choice, retirement warning, tournament notice, stress,
 * fatigue, and finally U.FIA_Look. Each line goes through Message.Talk, and the coroutine waits
 * until Message reports the line finished, plus one frame. Sub-conversations run as separate
 * coroutines and signal completion through a PlayerPrefs string or the onOfficialTournament field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FarmTalk : MonoBehaviour
{
    /// <summary>
    /// Passed to Message.Talk as a string through ToString(), so renaming a member changes the
    /// speaker identifier that Message receives.
    /// </summary>
    public enum Character        //キャラクターの種類
    {
        FIA,       
        KAREN,
    }

    /// <summary>
    /// Cast to int as the face index for Talk, so member order sets the value (NATURAL 0 through
    /// LOOK 5). Inserting a member in the middle shifts every later face.
    /// </summary>
    public enum FIA_Face
    {
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY,
        LOOK,
    }

    /// <summary>
    /// The same index scheme as FIA_Face, but the values do not line up by name: SMILE2 pushes WELL
    /// to 3 here, while FIA_Face.WELL is 2.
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

    // =======================================
    /* === 基本状態 === */
    [SerializeField]
    private MyMonster MM;
    [SerializeField]
    private Message M;
    [SerializeField]
    private FoodItem FI;
    [SerializeField]
    private Date D;
    [SerializeField]
    private Uninstall U;
    [SerializeField]
    private Player P;
    [SerializeField]
    private SceneTransition ST;

    /// <summary>
    /// Handshake flag for the tournament notice. MonsterCondition clears it, starts
    /// OfficialTournament, and waits until that coroutine sets it back to true.
    /// </summary>
    private bool onOfficialTournament;

    // =======================================
    /* === 初期化 === */
    void Start()
    {
        // These assignments replace any references set in the Inspector, so every component must
        // sit on this same GameObject. Otherwise GetComponent returns null and later member
        // accesses throw.
        MM = GetComponent<MyMonster>(); //他スクリプト参照
        M = GetComponent<Message>();
        D = GetComponent<Date>();
        FI = GetComponent<FoodItem>();
        U = GetComponent<Uninstall>();
        P = GetComponent<Player>();
        ST = GetComponent<SceneTransition>();
        // Only a strictly negative remainder counts. For example, Lifespan 120 and TrueAge 121
        // gives -1 and calls Dead, while TrueAge 120 gives 0 and does not. Start keeps running
        // after Dead in either case.
        if (MM.Lifespan - MM.TrueAge < 0)   //寿命処理
        {
            ST.Dead();
        }
        // Retire runs before MonsterCondition, so a stage promoted on this turn (for example
        // "false" to "true") is spoken in the same dialogue run.
        Retire();
        DoneMonsterCondition();
    }

    void Update()
    {

    }

    public bool EndMessage()
    {
        // Used as the predicate in every WaitUntil below, which makes all sequencing in this class
        // depend on Message's end-of-message flag.
        return M.GetIsEndMessage();
    }

    public void DoneMonsterCondition()
    {
        // StartCoroutine with a string looks the coroutine up by name at runtime, so this text
        // must match the method name exactly.
        StartCoroutine("MonsterCondition");
    }

    IEnumerator MonsterCondition()
    {
        // Only the exact value "true" plays the revival scene. After it finishes, the value is
        // rewritten to "true1" so the scene does not replay.
        if (PlayerPrefs.GetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString()) == "true")    //復活処理
        {
            // =======================================
            /* === 復活シーン === */
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "！　行かないで！");
            yield return new WaitUntil(() => EndMessage());
            // The extra frame after each WaitUntil keeps consecutive Talk calls at least one frame
            // apart. The same pattern follows every line in this class.
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "な、なんだ夢か・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "なんだか、すごく悲しい夢を\n見た気がするよ・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "よく覚えてないけど、とりあえず良かった～\n日頃の行いが良いからだね！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "今日も一日頑張ろー！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            // Any value other than "true" skips the block above, so "true1" marks the scene as
            // already shown.
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString(), "true1");
        }


        // Runs Karen's visit as its own coroutine. MonsterCondition does not continue until that
        // coroutine writes "done" to the same key as its last step.
        if (PlayerPrefs.GetString("Become_D_Rank_KAREN_Talk") == "true")
        {
            StartCoroutine("Become_D_Rank_KAREN_Talk");
            yield return new WaitUntil(() => PlayerPrefs.GetString("Become_D_Rank_KAREN_Talk") == "done"); //会話終了の確認
            yield return null;
        }

        // Only in week 1, and only while FI.EatFood is still false, so a food already chosen this
        // month skips the prompt.
        if (P.Week == 1 && !FI.EatFood)   //月はじめのみ
        {
            // =======================================
            /* === ごはんを一緒に選ぶ === */
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "今月の" + MM.Nickname + "のご飯はどれにする？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            // GameObject.Find only locates active objects, so "Canvas" must be active.
            // transform.Find can still reach the inactive "Food/Shop" child before it is switched
            // on.
            GameObject.Find("Canvas").transform.Find("Food/Shop").gameObject.SetActive(true); //ごはん屋開く
            // Blocks until FI.EatFood becomes true. Nothing in this class sets it, so the shop's
            // selection has to.
            yield return new WaitUntil(() => FI.EatFood); //選択の確認
            yield return null;

            FI.FoodLike(); //好評データ変更
            yield return new WaitUntil(() => EndMessage());
            yield return null;
        }

        // =======================================
        /* === 引退処理 === */
        if (MM.CheckRetire == "true")
        {
            // First retirement stage, entered after Retire has promoted "false" to "true".
            // Speaking it moves the state to "false1", and the next stage waits for Retire's
            // 24-month check.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "あのね、" + P.PlayerName + "さん");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "は年齢的に\nそろそろ引退を考えた方が良いと思うの");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "今後のこともちゃんと考えておいてあげてね");
            // The new stage is stored before the wait, so it persists even if the player never
            // finishes the last line.
            MM.CheckRetire = "false1";
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), MM.CheckRetire);
            yield return new WaitUntil(() => EndMessage());
            yield return null;

        }
        else if (MM.CheckRetire == "true1")
        {
            // Second stage, reached from "true1". It writes "false2", which Retire promotes again
            // once the remainder drops to 8 or below.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "ねぇ、" + P.PlayerName + "さん");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "は十分長生きしてくれたよ\nたぶん、もって、あと半年くらいだと思う");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "そろそろ休ませてあげようよ");
            MM.CheckRetire = "false2";
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), MM.CheckRetire);
            yield return new WaitUntil(() => EndMessage());
            yield return null;

        }
        else if (MM.CheckRetire == "true2")
        {
            // Final stage, reached from "true2". It writes "false3", and Retire has no branch for
            // that value, so no further warnings follow.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, P.PlayerName + "さん！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, MM.Nickname + "は本当にもう駄目だよ！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "すぐに何とかしてあげないと、\n取り返しのつかないことになっちゃうよ！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "WorkshopでSaveするか、\nマーケットに引き取ってもらおうね");
            MM.CheckRetire = "false3";
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), MM.CheckRetire);
            yield return new WaitUntil(() => EndMessage());
            yield return null;
        }



        // =======================================
        /* === 公式戦前日 === */
        if (P.Month == 3 || P.Month == 6 || P.Month == 9 || P.Month == 12)
        {
            // Clearing the flag first matters: a true left over from an earlier run would let the
            // following wait pass immediately.
            onOfficialTournament = false;
            StartCoroutine("OfficialTournament");
            // OfficialTournament speaks only in weeks 1 and 4. In other weeks of these months it
            // sets the flag right away and the wait ends after a frame.
            yield return new WaitUntil(() => onOfficialTournament == true); //公式戦前日の会話確認
            yield return null;
        }

        // =======================================
        /* === ストレス処理 === */
        if (MM.Stress >= 20 && MM.Stress <= 100)
        {
            // Covers 20 through 100 inclusive. Below 20 nothing is said, and values outside 0–100
            // match neither branch.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "はストレスがたまってるみたいだね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

        }
        else if (MM.Stress < 20 && MM.Stress >= 0)
        {
            //何も言わない
        }

        // =======================================
        /* === 疲労处理 === */
        Fatigue();
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // =======================================
        /* === アンインストール処理 === */
        U.FIA_Look();
        yield return new WaitUntil(() => EndMessage());
        yield return null;

    }

    /// <summary>
    /// Picks one line by fatigue band: exactly 0, then 1–19, 20–39, 40–59, 60–79 and 80–100. For
    /// example, 45 fails the first three tests and matches "&gt; 39 &amp;&amp; &lt;= 59", giving
    /// the SAD "a little tired" line. Callers must wait on EndMessage themselves.
    /// </summary>
    public void Fatigue()
    {
        if (MM.Fatigue == 0)
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, MM.Nickname + "はすっごく元気だよ");
        }
        else if (MM.Fatigue > 0 && MM.Fatigue <= 19)
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, MM.Nickname + "は元気だよ");
        }
        else if (MM.Fatigue > 19 && MM.Fatigue <= 39)
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, MM.Nickname + "は元気みたい");
        }
        else if (MM.Fatigue > 39 && MM.Fatigue <= 59)
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "はちょっと疲れてるみたい");
        }
        else if (MM.Fatigue > 59 && MM.Fatigue <= 79)
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, MM.Nickname + "はだいぶ疲れているみたい\n休ませてあげようよ...");
        }
        else if (MM.Fatigue > 79 && MM.Fatigue <= 100)
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "のこと無理させすぎたかな？");
        }
    }


    /// <summary>
    /// Advances the retirement chain by at most one stage per call, using the months left (Lifespan
    /// − TrueAge) against thresholds 48, 24 and 8. Each threshold is paired with the "false" value
    /// written after the previous warning. Example: Lifespan 100 and TrueAge 60 leave 40 ≤ 48 with
    /// "false", so the state becomes "true". After that warning, state "false1" and TrueAge 80
    /// leave 20 ≤ 24, giving "true1". Even with only 5 months left, a "false" state advances only
    /// to "true" on this call. A "FIA_Escape" value of "true" blocks every promotion.
    /// </summary>
    public void Retire()
    {
        if (MM.Lifespan - MM.TrueAge <= 48 && MM.CheckRetire == "false" && PlayerPrefs.GetString("FIA_Escape") != "true")
        {
            MM.CheckRetire = "true"; //引退処理へ
            // Persisted at once under the CHECK_RETIRE key, so the stage survives a restart before
            // the warning is spoken.
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), MM.CheckRetire);
        }
        else if (MM.Lifespan - MM.TrueAge <= 24 && MM.CheckRetire == "false1" && PlayerPrefs.GetString("FIA_Escape") != "true")
        {
            MM.CheckRetire = "true1"; //引退処理へ
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), MM.CheckRetire);
        }
        else if (MM.Lifespan - MM.TrueAge <= 8 && MM.CheckRetire == "false2" && PlayerPrefs.GetString("FIA_Escape") != "true")
        {
            MM.CheckRetire = "true2"; //引退処理へ
            PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(), MM.CheckRetire);
        }
    }

    /// <summary>
    /// Repeats the quarter-month check, so a start outside those months only sets the completion
    /// flag. Week 1 announces the tournament at month end, and week 4 announces it for this week.
    /// </summary>
    public IEnumerator OfficialTournament()
    {
        if (P.Month == 3 || P.Month == 6 || P.Month == 9 || P.Month == 12)
        {
            switch (P.Week)
            {
                case 1:
                    M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, P.PlayerName + "さん、\n今月の終わりは公式戦だよ");
                    yield return new WaitUntil(() => EndMessage());
                    yield return null;

                    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, MM.Nickname + "の調子をバッチリにしとこうね！");
                    yield return new WaitUntil(() => EndMessage());
                    yield return null;
                    break;
                case 4:
                    M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, P.PlayerName + "さん、\n今週は公式戦だよ");
                    yield return new WaitUntil(() => EndMessage());
                    yield return null;

                    M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, MM.Nickname + "も調子いいみたいだし、\n力試ししてみない？");
                    yield return new WaitUntil(() => EndMessage());
                    yield return null;
                    break;
                default:
                    break;
            }
        }


        // Reached on every path, including months and weeks with no speech, so MonsterCondition's
        // wait on this flag always ends.
        onOfficialTournament = true; //会話終了
    }

    /// <summary>
    /// Karen's first-win visit, a fixed linear exchange between the two speakers. It ends with a
    /// fade-out and fade-in, then writes "done" to release MonsterCondition.
    /// </summary>
    public IEnumerator Become_D_Rank_KAREN_Talk()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, P.PlayerName + "さん！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "ついに初優勝だよ！　おめでとう！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, MM.Nickname + "も本当によく頑張ったね～");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Karen's lines cast KAREN_Face rather than FIA_Face. Mixing the two enums would pick a
        // different face for the same name.
        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE, "こんにちはー");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "あ！　カレンだ！　久しぶり～！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "久しぶり、フィア。\nフィアが大会で優勝したって聞いて様子見に来たの");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "ありがとカレン～！\nすりすりすりすり・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY, "こ、こらっ、すりすりしないっ！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL, "全く、フィアは相変わらずね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "だってぇ～カレンと会うの久しぶりなんだもんっ\nスゥーーハァー、スゥーーハァーー");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY, "こ、こらっ、いい加減離れなさい！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "それよりフィア、凄いじゃない\nまさかあんたが大会で優勝するなんて思わなかったわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "えへへ・・・、それはね\nこちらの" + P.PlayerName + "さんのおかげなのです！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "あっ、もしかしてこのファームのブリーダー？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "うん、紹介するね" + P.PlayerName + "さんだよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "初めまして、カレンです\nフィアとは養成学校の同期でした");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "カレンはねー学校ではいっつもトップで、\nいっつも私を助けてくれてたんだよー");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2, "フィアの単位の半分は\n私がとったようなもんだからね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "もぅ～、それは言わないお約束だよ～");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL, "ごめんごめん");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "でもまさかあのフィアがねー");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "あっ！" + P.PlayerName + "さん\nそんな不安そうな顔しないで！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "だ、大丈夫だよ！　\n私はやればできるタイプなんだから！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE2, "フィアが出来たのは家庭科だけだったね～");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "そ、そんなことないもん！\n他にもほらっ、――え～っと・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE, "ぷぷっ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, P.PlayerName + "さん～！\nカレンがいじめる～！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SMILE, "なんだかフィアに会って癒されちゃった\n来てよかったわ♪");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "もぅ～カレンったら・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "そういえばカレンは今、何ランクになったの？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL, "い、今はまだ・・・Cランクよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "Cランク、すごい！　さすがカレンだね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.ANGRY, "私はSランクになりたいの！\nCランクなんて通過点だわ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "い、意識が違う・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "あっ！　わ、私もちゃんとSランク目指してるからね！\n" + P.PlayerName + "さん！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.SAD, "でもね、あんまり上手くいってなくて・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL, "もしかしたらフィアに追い付かれちゃうかもね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "そ、そんなことないよ！\nカレンは私の中では一番だよ！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.WELL, "・・・ありがとねっ\nなんか元気出た");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.KAREN.ToString(), (int)KAREN_Face.NATURAL, "じゃあ、私はもう行くね\nまた会いましょ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "うん！　来てくれてありがとね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Fades out, then holds until ST.GetAlpha is strictly above 1 before fading back in.
        ST.OnFadeOut2(); //Scene遷移
        yield return new WaitUntil(() => ST.GetAlpha() > 1f); //フェードアウトの確認
        yield return null;

        ST.OnFadeIn();
        // Waits for alpha to reach 0 or below, so the farm is visible again before the rest of
        // MonsterCondition continues.
        yield return new WaitUntil(() => ST.GetAlpha() <= 0f); //フェードインの確認
        yield return null;

        // Written only after the fade-in completes. This is the value MonsterCondition polls, so
        // its remaining sections start after the screen is back.
        PlayerPrefs.SetString("Become_D_Rank_KAREN_Talk", "done");
    }
}

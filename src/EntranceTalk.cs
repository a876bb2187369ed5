/*
 * Runs the scripted first-visit scene. Start gathers the sibling components, fades in and starts
 * the coroutine whose name matches checkTalk, and INITIAL then walks through the dialogue line by
 * line. Each line goes through M.Talk, and the coroutine waits on EndMessage before sending the
 * next one. It also pauses for the name form in EIF and for the question panel, whose button
 * handlers set choiceTalk and one questionFlg entry. After the chosen branch, ST fades hide
 * SetMonster, the player names the monster, a PlayerPrefs flag is stored and ST.Farm is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EntranceTalk : MonoBehaviour
{
    /// <summary>
    /// Members reach M.Talk as strings through ToString(), so renaming a member changes the string
    /// that is sent.
    /// </summary>
    public enum Character
    {
        FIA,
        KAREN
    }

    /// <summary>
    /// Each member's name must match an IEnumerator method in this class, because TalkContents
    /// starts the coroutine by that name; INITIAL maps to INITIAL().
    /// </summary>
    public enum Talk
    {
        INITIAL
    }

    /// <summary>
    /// Values are cast to int and passed to M.Talk as the face argument, so member order sets the
    /// number: NATURAL is 0, SMILE 1, WELL 2, SAD 3, ANGRY 4.
    /// </summary>
    public enum FIA_Face
    {
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY
    }

    /// <summary>
    /// SMILE2 shifts every later value by one compared with FIA_Face: WELL is 3 here but 2 there,
    /// so the two enums give different numbers for the same face name.
    /// </summary>
    public enum KAREN_Face
    {
        NATURAL,
        SMILE,
        SMILE2,
        WELL,
        SAD,
        ANGRY
    }

    public enum Experience
    {
        YET,
        ALREADY
    }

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
        ROBUSTNESS_GC_APTITUDE
    }

    /// <summary>会話</summary>
    [SerializeField] Message M;

    /// <summary>
    /// Filled in Start from this GameObject; SetMonster calls MM.GetStatus() and then uses
    /// MM.MonsterName to choose which child of the Monster object to show.
    /// </summary>
    [SerializeField] MyMonster MM;

    //遷移
    [SerializeField] SceneTransition ST;

    /// <summary>
    /// Also filled in Start; INITIAL sets its OnPlayerNameInputForm or OnMonsterNameInputForm flag,
    /// calls OpenInputForm, and waits for that flag to turn false before reading PlayerName or
    /// MonsterName.
    /// </summary>
    [SerializeField] EntranceInputForm EIF;

    /// <summary>
    /// Taken from the MonsterData object in Start rather than from this GameObject; SetMonster
    /// calls its Status and SetSkill.
    /// </summary>
    [SerializeField] Bitcoin B;

    /// <summary>自キャラ</summary>
    [SerializeField] GameObject player;

    /// <summary>選択肢会話</summary>
    [SerializeField] private bool choiceTalk;

    /// <summary>会話リスト</summary>
    [SerializeField] private Talk checkTalk;

    /// <summary>質問メソッド・質問を解いたかどうか</summary>
    [SerializeField] bool[] questionFlg = new bool[3];

    // Use this for initialization
    void Start()
    {
        // GetComponent reads from this same GameObject and replaces any reference set in the
        // Inspector; if a component is absent the field becomes null and the first call on it
        // throws.
        MM = GetComponent<MyMonster>();

        M = GetComponent<Message>();
        ST = GetComponent<SceneTransition>();
        EIF = GetComponent<EntranceInputForm>();
        // GameObject.Find only returns active objects, so MonsterData must be active when Start
        // runs.
        B = GameObject.Find("MonsterData").GetComponent<Bitcoin>();

        // TalkContents is called right after this without waiting for the fade-in to finish.
        ST.OnFadeIn();
        checkTalk = Talk.INITIAL;

        TalkContents();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Polled by every WaitUntil in INITIAL; it returns whatever M.GetIsEndMessage reports, so the
    /// pacing of the whole scene depends on when M sets that flag.
    /// </summary>
    public bool EndMessage()
    {
        return M.GetIsEndMessage();
    }

    public void TalkContents()
    {
        // Uses the string overload of StartCoroutine, so the enum name must exactly match a method
        // here; for INITIAL it starts INITIAL(). A coroutine started by string can only be stopped
        // by the same string.
        StartCoroutine(checkTalk.ToString());
    }

    public void SetCheckTalk()
    {
        // With INITIAL as the only Talk value, this leaves checkTalk unchanged.
        switch (checkTalk)
        {
            case Talk.INITIAL:
                checkTalk = Talk.INITIAL;
                break;
        }
        
    }

    /// <summary>
    /// Every line follows the same three steps: M.Talk, wait until EndMessage returns true, then
    /// yield null so the next Talk is issued at least one frame later. Without the wait, the next
    /// line would be sent before the current one is reported finished.
    /// </summary>
    IEnumerator INITIAL()
    {
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "初めまして！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "私、フィアっていいます！\nこれからよろしくお願いしますね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "えっと・・・\nじゃあまず、ここにお名前を書いてください！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        // The flag is set before OpenInputForm, and the coroutine waits for EIF to clear it;
        // EIF.PlayerName is read only after that.
        EIF.OnPlayerNameInputForm = true;

        EIF.OpenInputForm();

        yield return new WaitUntil(() => !(EIF.OnPlayerNameInputForm));
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "ふむふむ\n" + EIF.PlayerName + "さん だね？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "よろしくね！　" + EIF.PlayerName + "さん！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, EIF.PlayerName + "さんは\nブリーダーになったばかりだよね？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "よかった～\n私も助手になったばかりなんだー");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "あっ、でも私は小さい頃から\nファームで暮らしてるから");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "お姉ちゃんだと思ってくれていいよ！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあトップブリーダーになれるよう\n一緒に頑張ろうね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "これからモンスターをもらいに行こうと\n思うんだけど");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "その前に何か聞いておきたいことはあるかな？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "私に答えられることだったら何でも聞いて");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        // This only shows the panel; choiceTalk is set by one of the three
        // SexualHarassmentQuestion handlers, and the coroutine stays on the next wait until that
        // happens.
        OpenQuestionPanel();

        // The if-chain below checks questionFlg in the order 0, 1, 2 and runs only the first entry
        // that is set, so if two were set, index 0 would win. Each branch ends by closing the
        // panel and resetting choiceTalk to false.
        yield return new WaitUntil(() => choiceTalk);
        yield return null;

        //質問回答後

        if (questionFlg[0])
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "わ、私の好きなタイプ！？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "う、う～ん・・・\nそうだねぇ・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "あ、あんまり経験とかないから\nよく分からないけど・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "優しい人・・・かな？　たぶん");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "あっ、あとはモンスターが好きな人がいいかな！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "毎日一緒にモンスターのお世話をしたり\nご飯作って美味しいって言ってもらえたり――");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "い、今そんな情報要らないよね！？\nセクハラだよ！　ハレンチだよ！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "へ？　どうしても気になったから？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "ま、まぁ・・・" + EIF.PlayerName + "さんのお年頃なら、\nそういうこと、気になる気持ちは分かるけど・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "ここはお姉ちゃんとして包容力のある対応を\nすべきなのかな・・・？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "いやいやいや、やっぱり仕事とプライベートは\nきちんと区別すべきだよ！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "今後セクハラ禁止！\n次したら、めっ！　だからね！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "も～、他に聞くことないなら、\nモンスターもらいに行くよー");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "もしわからないことがあったら、\n右上の「？ボタン」を長押ししてね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            CloseQuestionPanel();
            choiceTalk = false;
        }
        else if (questionFlg[1])
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "スっ、スススリーサイズ！？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "な、なんでそんなこと聞くのかな？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "へ？　どうしても気になったから・・・？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "ま、まぁ・・・" + EIF.PlayerName + "さんくらいのお年頃なら、\nそういうこと、気になる気持ちは分かるけど・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・ど、どうしても知りたいの？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "私、別にナイスバディ―じゃないよ？\nそれでもいいの？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "もしかして、ツルペタが好みっ！？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "私、ツルペタじゃないよっ！！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "ま、まぁでも・・・数字を言うくらい・・・\n別に減るものでもないし・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "～～～～っ");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "やっぱり駄目～っ！！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "今後エッチな話題もセクハラも禁止！\n次したら、めっ！　だからね！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "もぅ・・・、初対面なのにこの質問・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "もしかしたら" + EIF.PlayerName + "さんは\n変態さんなのかなぁ・・・？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "はいはい、もう質問タイム終了ー\n" + EIF.PlayerName + "さんは健全な男の子に戻ること");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "ちゃんと仕事とプライベートは\n区別しないと駄目だよ？　分かった？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "分かってくれたなら・・・いいんだけど");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "次から気を付けてね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあモンスターもらいに行こっか！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "あっ、もし分からないことがあったら、\n右上の「？ボタン」を長押ししてみてね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            CloseQuestionPanel();
            choiceTalk = false;
        }
        else if (questionFlg[2])
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "そうだね、実際に育ててみないと\n質問も出ないよね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあ先にモンスターもらいに行こっか！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "もしわからないことがあったら、\n右上の「？ボタン」を長押ししてみてね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;
            CloseQuestionPanel();
            choiceTalk = false;
        }

        // If M still reports the last branch line as finished, this wait passes at once.
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // This fade out and back in has no content change between the two halves. The waits use
        // GetAlpha() > 1 and then <= 0, so ST must push alpha strictly above 1 or the first wait
        // never ends.
        ST.OnFadeOut2();
        yield return new WaitUntil(() => ST.GetAlpha() > 1);
        yield return null;
        ST.OnFadeIn();
        yield return new WaitUntil(() => ST.GetAlpha() <= 0);
        yield return null;

        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "はい、ここがマーケットだよ");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "え？　場所が変わってないじゃないかって？");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "うん、実はここで買えます\n事務所とマーケットが一緒になってるの");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "最近は景気が良くなくて\nモンスターの種類があまり多くないけどね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "今もほら、Bitcoinしか配布されてなくて・・・");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "でも、今後どんどん新しいモンスターが\n入荷されるはずだから");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "長い目で見てあげてね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "じゃあ召喚するね");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        // Second fade pair: SetMonster runs only after alpha exceeds 1, so the monster model is
        // switched on while the screen is covered. The next line is sent as soon as alpha is back
        // at 0 or below, without the extra yield null used elsewhere.
        ST.OnFadeOut2();
        yield return new WaitUntil(() => ST.GetAlpha() > 1);
        yield return null;
        SetMonster();
        ST.OnFadeIn();
        yield return new WaitUntil(() => ST.GetAlpha() <= 0);
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "この子がBitcoinです！\nすごく可愛いよね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあこの子に名前を付けてあげよっか！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        // Changes the form heading at Canvas/InputForm/Text before reusing the same InputForm for
        // the monster name; the earlier player-name entry used whatever heading the form already
        // had.
        GameObject.Find("Canvas").transform.Find("InputForm/Text").GetComponent<Text>().text = "モンスター登録書";
        EIF.OnMonsterNameInputForm = true;

        EIF.OpenInputForm();

        // Same handshake as for the player name: wait for EIF to clear OnMonsterNameInputForm,
        // then read EIF.MonsterName.
        yield return new WaitUntil(() => !(EIF.OnMonsterNameInputForm));
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, EIF.MonsterName + "か・・・\nいい名前だね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあ頑張って" + EIF.MonsterName + "を育てようね！");
        yield return new WaitUntil(() => EndMessage());
        yield return null;

        // Stores 1 under the key continueButton before ST.Farm() is called; PlayerPrefs keeps the
        // value in memory until it is saved or the application quits.
        PlayerPrefs.SetInt("continueButton", 1);
        ST.Farm();
    }

    /// <summary>
    /// MM.GetStatus runs after both B calls, and MM.MonsterName is then used as the child name to
    /// activate under Monster. GameObject.Find needs Monster to be active, and Transform.Find
    /// returns null when no child has that name, in which case the SetActive call throws.
    /// </summary>
    public void SetMonster()
    {
        B.Status();
        B.SetSkill();
        MM.GetStatus();
        player = GameObject.Find("Monster");
        player.transform.Find(MM.MonsterName).gameObject.SetActive(true);
    }

    /// <summary>質問パネル開く</summary>
    public void OpenQuestionPanel()
    {
        // GameObject.Find needs Canvas to be active, while Transform.Find also finds inactive
        // children, which is what lets the hidden Question panel be reached and shown.
        GameObject.Find("Canvas").transform.Find("Question").gameObject.SetActive(true);
    }

    /// <summary>質問パネル閉じる</summary>
    public void CloseQuestionPanel()
    {
        GameObject.Find("Canvas").transform.Find("Question").gameObject.SetActive(false);
    }

    /// <summary>好きなタイプ</summary>
    public void SexualHarassmentQuestion()
    {
        // Handler for index 0: it sets choiceTalk so INITIAL leaves its wait, and marks
        // questionFlg[0] to pick the first branch. It then shows QuestionFadePanel and turns off
        // Choice1 and Choice2.
        choiceTalk = true;
        questionFlg[0] = true;
        GameObject.Find("Canvas").transform.Find("Question/QuestionFadePanel").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("Question/Choice1").GetComponent<Button>().interactable = false;
        GameObject.Find("Canvas").transform.Find("Question/Choice2").GetComponent<Button>().interactable = false;
    }

    /// <summary>スリーサイズ</summary>
    public void SexualHarassmentQuestion1()
    {
        // Handler for index 1; it turns off Choice and Choice2 instead.
        choiceTalk = true;
        questionFlg[1] = true;
        GameObject.Find("Canvas").transform.Find("Question/QuestionFadePanel").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("Question/Choice").GetComponent<Button>().interactable = false;
        GameObject.Find("Canvas").transform.Find("Question/Choice2").GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Handler for index 2, which picks the third branch; it turns off Choice and Choice1.
    /// </summary>
    public void SexualHarassmentQuestion2()
    {
        choiceTalk = true;
        questionFlg[2] = true;
        GameObject.Find("Canvas").transform.Find("Question/QuestionFadePanel").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("Question/Choice").GetComponent<Button>().interactable = false;
        GameObject.Find("Canvas").transform.Find("Question/Choice1").GetComponent<Button>().interactable = false;
    }
}

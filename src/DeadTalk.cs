/*
 * Plays the scene where the player's monster collapses and an assistant character reacts, then
 * moves on to the funeral scene. Start gathers sibling components, binds the monster's Animator
 * and starts one coroutine. That coroutine waits, fires the KO animation, then runs one of two
 * scripted dialogues chosen by a PlayerPrefs flag. Each line goes to Message.Talk, and the
 * coroutine blocks until Message reports the line finished, so the dialogue moves at the player's
 * pace. Both branches end in SceneTransition.Funeral.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DeadTalk : MonoBehaviour
{
    // キャラクター
    public enum Character
    {
        FIA,
        KAREN
    }

    //　出てくるモンスター
    public enum MonsterName
    {
        NONE,  //何もなし
        BITCOIN, //仮
        RIPPLE,  //仮
    }

    // 表情
    public enum FIA_Face
    {
        /// <summary>
        /// Members are cast to int and passed to Message.Talk as the face index, so reordering or
        /// inserting members changes which face is shown.
        /// </summary>
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY,
        LOOK,      // チラッ
        LOOK_WELL, // ガン見
    }
    public enum KAREN_Face
    {
        /// <summary>
        /// Uses the same int mapping as FIA_Face but in its own order: SMILE2 pushes WELL to 3
        /// here, while FIA_Face has WELL at 2.
        /// </summary>
        NATURAL,
        SMILE,
        SMILE2,
        WELL,
        SAD,
        ANGRY,
    }

    // BGMリスト
    public enum DeadBGM_List
    {
        FARM_DEAD,      // もの悲しい系
        FUNERAL,        // 葬送行進
    }

    // モンスター情報
    [SerializeField] private MyMonster MM;

    // スクリプト
    [SerializeField] Message M;
    [SerializeField] DeadAudio DA;
    [SerializeField] Player P;
    [SerializeField] SceneTransition ST;

    // 文面表記取得変数
    [SerializeField] string checkMonsterName;

    // アニメーション
    [SerializeField] GameObject player;
    /// <summary>
    /// Set by SetAnimation, which must run before Animations uses it.
    /// </summary>
    [SerializeField] Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        // モンスター情報取得
        MM = gameObject.GetComponent<MyMonster>();

        // メッセージスクリプト取得
        M = GetComponent<Message>();
        DA = GetComponent<DeadAudio>();
        ST = GetComponent<SceneTransition>();
        P = GetComponent<Player>();

        // Order matters: the coroutine started by MonsterDead triggers on anim, which SetAnimation
        // binds, and it reads M, P, MM and ST fetched above.
        SetAnimation();
        MonsterDead();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// メッセージ終了条件
    /// </summary>
    public bool EndMessage()
    {
        // Polled every frame by the WaitUntil calls in MonsterDeadTalk. It turns true once Message
        // says the current line is done.
        return M.GetIsEndMessage();
    }

    public void SetAnimation()
    {
        // Finds the child of the "Monster" object whose name equals MyMonster.MonsterName, so the
        // scene needs one child per monster name. If no child matches, Find returns null and the
        // .gameObject access throws.
        player = GameObject.Find("Monster").transform.Find(MM.MonsterName).gameObject;
        anim = player.GetComponent<Animator>();
    }

    public void Animations(string name)
    {
        // Fires an Animator trigger by name. The only trigger used here is "KO".
        anim.SetTrigger(name);
    }

    public void MonsterDead()
    {
        // The coroutine is started by its method name as a string, so renaming MonsterDeadTalk
        // without updating this string stops it from starting.
        StartCoroutine("MonsterDeadTalk");
    }

    IEnumerator MonsterDeadTalk()
    {
        // モンスターが危篤状態に陥る
        yield return new WaitForSeconds(8.0f);
        // The 8-second wait above and this extra frame come before the KO trigger. The same
        // pattern follows, with 3 seconds and a frame before any dialogue starts.
        yield return null;

        //モンスターが死ぬ
        Animations("KO");
        yield return new WaitForSeconds(3.0f);
        yield return null;


        // The flag is compared to the exact string "true" and reset to "false" at once, so the
        // escape dialogue plays once each time the flag is set. An absent key reads as an empty
        // string and, like any other value, takes the else branch.
        if (PlayerPrefs.GetString("FIA_Escape") == "true")
        {
            // 窓から抜け出していた場合
            PlayerPrefs.SetString("FIA_Escape", "false");

            //---------------窓から逃げ出したときの文章------------------
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, "・・・チラッ");
            // Every line follows this pattern: wait until Message reports the line done, then wait
            // one more frame, before the next Talk.
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, "チラッ、チラッ");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, "ジー・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, "い、今なら誰もいないでござるな？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, "前方よしっ、後方確認よしっ" + "\n" + "右見て・・・左見て・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, "よしっ！　じゃあ手を上げて" + "\n" + "車に気を付けて渡りましょー！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, "―って、何やってるんだろう、私・・・" + "\n" + "これじゃまるで泥棒だよぉ・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            // The player name comes from Player and the nickname from MyMonster, read at the
            // moment each line is built.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, "はぁ・・・" + P.PlayerName + "さんと会うの気まずいなぁ" + "\n" + "なんで逃げちゃったんだろう・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, "このままじゃダメなのは分かってるんだけどね・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.LOOK, MM.Nickname + "、元気にしてるかなぁ・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "あっここだ、裏庭のこの場所、" + "\n" + "ファームに繋がってるんだよね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "結構狭いなぁ・・・うんしょっ、うんしょっ！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "ぷはぁーっ！　こんなに狭かったかなぁ？" + "\n" + "・・・もしかして、太った？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "いやいやいや！　確かに" + P.PlayerName + "さんが来てから" + "\n" +
                "お肉料理が増えたり気合入れて作ることは増えたけど！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "重たい荷物は" + P.PlayerName + "さんが持ってくれるようになったし" + "\n" +
                "トレーニングも" + P.PlayerName + "さんがほとんど見てくれてる訳だから・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "そりゃ太っちゃうよねぇ・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "あっ、着いた着いた");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "ふっふっふっ、" + MM.Nickname + "は24時間起きてるからねー" + "\n" + 
                "夜中会いにくるのに都合がいいのです");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "久しぶりー" + MM.Nickname + "！" + "\n" + "会いたかったよー！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "―ってあれ？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "どうしたの！？　" + MM.Nickname + "！？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            // This is the last line of the escape branch. After it the coroutine leaves the if and
            // calls SceneTransition.Funeral.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, P.PlayerName + "さん！！　" + MM.Nickname + "がっ！！" + "\n" + MM.Nickname + "がっ！！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            //-----------------------ここまで------------------------------

        }
        else
        {
            //---------------窓に気付いていなかった場合の文章------------------
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "はぁ・・・。" + P.PlayerName + "さん、" + "\n" +  
                "なかなか分かってくれないなー・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.MonsterName + "はもうホントに限界なんだよ？" + "\n" + "大丈夫かなぁ・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "助手の私には決定権が無いから" + "\n" + "どうしようもないんだけど・・・");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "様子くらいはちゃんとみてあげないとね");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.ANGRY, "・・・！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "どうしたの！？　" + MM.Nickname + "！？");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            // The else branch closes with the same two lines as the escape branch, after which
            // control also reaches the Funeral call.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, P.PlayerName + "さん！！　" + MM.Nickname + "がっ！！" + "\n" + MM.Nickname + "がっ！！");
            yield return new WaitUntil(() => EndMessage());
            yield return null;

            //------------------ここまで--------------------------------

        }

        // シーンチェンジ
        ST.Funeral();
    }
}

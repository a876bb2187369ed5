/*
 * Runs a scripted sequence that starts from the uninstall button: a confirmation dialog, a gold
 * reward, the character's departure, and a later reunion through a search button. Progress is kept
 * in PlayerPrefs string flags compared against "true": pushUninstallButton, FIA_Escape,
 * FIA_Escape_Time and FIA_Look_Talk, so the sequence carries across sessions. Each dialogue is a
 * coroutine that calls Message.Talk and waits on EndMessage before the next line. The UI handlers
 * steer the uninstall talk through the shared onCheck flag, and Start restores button visibility
 * from the flags on load.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class Uninstall : MonoBehaviour {

    public enum Character {FIA, KAREN}
    public enum FIA_Face {NATURAL, SMILE, WELL, SAD, ANGRY, LOOK, LOOK_WELL}
    public enum KAREN_Face {NATURAL, SMILE, SMILE2, WELL, SAD, ANGRY}

    // script
    [SerializeField] private Message        M;
    [SerializeField] private MyMonster      MM;
    [SerializeField] private URL            U;
    [SerializeField] private Player         P;
    [SerializeField] private FarmAudio      FA;
    [SerializeField] private Asset          A;
    [SerializeField] private Date           D;

    /// <summary>
    /// True while the confirmation or reward panel is waiting for the player. The uninstall talk
    /// blocks until it turns false, and CloseCheck reads it to decide whether to stop that talk.
    /// </summary>
    [SerializeField] private bool onCheck;

    private void Start() {

        M  = GetComponent<Message>();
        MM = GetComponent<MyMonster>();
        U  = GetComponent<URL>();
        P  = GetComponent<Player>();
        FA = GetComponent<FarmAudio>();
        A  = GetComponent<Asset>();
        D  = GetComponent<Date>();

        // Once the confirmation has been accepted, the button stays hidden on every later load. A
        // missing key never equals "true", so the button stays visible until then.
        if(PlayerPrefs.GetString("pushUninstallButton") == "true") {
            InvalidateUninstallButton();
        }

        // The search button appears only after the escape talk has finished and on a day other
        // than the one stored in FIA_Escape_Time. Reloading on the same day keeps it hidden.
        if(PlayerPrefs.GetString("FIA_Escape") == "true" 
            && PlayerPrefs.GetString("pushUninstallButton") == "true"
            && PlayerPrefs.GetString("FIA_Escape_Time") != D.Today) {
                
            ActivateSearchButton();

        }
        
    }

	private void Update(){

    }

    /// <summary>
    /// Used as the WaitUntil condition. The talk coroutines poll it each frame and advance only
    /// once Message reports that the current line has finished.
    /// </summary>
    public bool EndMessage () {
        return (M.GetIsEndMessage());
    }

    public void PushUninstallButton (){
        // The coroutine is started by name so that CloseCheck can stop it with
        // StopCoroutine(string), which only halts coroutines started the same way.
        StartCoroutine ("PushUninstallButtonTalk");
    }

    private IEnumerator PushUninstallButtonTalk (){

        // Resets the escape and peek flags first. If the player then backs out at the check,
        // FIA_Escape stays false and Start will not offer the search button. After a new escape,
        // the peek talk can play again.
        PlayerPrefs.SetString("FIA_Escape","false");
        PlayerPrefs.SetString("FIA_Look_Talk","false");

        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("これは、このゲームをアンインストール\nしたくなったときに押すボタンだよ？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("実行すると、もう会えなくなっちゃうかも\n知れないけど本当に押す？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        OpenCheck();
        // OpenCheck sets onCheck and only PushOnCheck clears it, so the scene waits here until the
        // player confirms; CloseCheck on "no" ends this talk.
        yield return new WaitUntil (() => onCheck == false);
        yield return null;
        // Reached only once the player has confirmed. Switches to the escape music, which
        // PushFIA_SearchButtonTalk later stops.
        FA.PlayFarmBGM(FarmAudio.FarmBGM_List.FIA_ESCAPE);
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("あのね、" + P.PlayerName + "さん") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("私はもっともっと・・・\nこれからもずっと・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, (P.PlayerName + "さんと一緒に\nやっていきたかったよ・・・？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, (P.PlayerName + "さんと・・・\nもっと一緒にいたかったよ・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.WELL, ("でも、" + P.PlayerName + "さんも真剣に考えたんだよね\n遊び半分でボタンを押すような人じゃないもんね") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.WELL, ("あの、これは少ないけれど、\nファームで働いてくれたお礼です") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.WELL, ("次やりたいことに役立ててね") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        // OpenReward sets onCheck again and grants the gold, so this wait holds until CloseReward
        // clears it.
        OpenReward();
        yield return new WaitUntil (() => onCheck == false);
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.WELL, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("・・・やっぱり・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.ANGRY, ("やっぱり嫌だよこんなの！") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.ANGRY, ("どうして居なくなるなんて言うの？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.ANGRY, (P.PlayerName + "さんのバカーー！！") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;

        // Written only if the coroutine runs to the end. The stored date makes the search button
        // and the peek talk wait until D.Today differs from it.
        PlayerPrefs.SetString("FIA_Escape","true");
        PlayerPrefs.SetString("FIA_Escape_Time",D.Today);

    }

    public void FIA_Look () {
        StartCoroutine("FIA_Look_Talk");
    }

    public IEnumerator FIA_Look_Talk () {

        // Plays at most once per escape, because FIA_Escape_Time is set at the end. The conditions
        // are the ones Start uses for the search button, plus a check that the peek has not been
        // seen yet.
        if(PlayerPrefs.GetString("FIA_Escape") == "true" 
            && PlayerPrefs.GetString("FIA_Look_Talk") != "true"
            && PlayerPrefs.GetString("FIA_Escape_Time") != D.Today
            && PlayerPrefs.GetString("pushUninstallButton") == "true"){
            M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("チラッ・・・") );
            yield return new WaitUntil (() => EndMessage ());
            yield return null;
            M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("キョロキョロ・・・") );
            yield return new WaitUntil (() => EndMessage ());
            yield return null;
            M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("ジーッ・・・") );
            yield return new WaitUntil (() => EndMessage ());
            yield return null;

            PlayerPrefs.SetString("FIA_Look_Talk","true");
        }

    }

    /// <summary>
    /// PushOnCheck clears onCheck, so the dialogue waiting on onCheck resumes only on confirmation;
    /// CloseCheck alone ("no") ends that dialogue.
    /// </summary>
    public void OpenCheck () {
        onCheck = true;
        // GameObject.Find only returns active objects, so the possibly inactive panel is reached
        // through transform.Find under the active Canvas.
        GameObject.Find ("Canvas").transform.Find ("Uninstall/Check").gameObject.SetActive (true);
    }

    public void CloseCheck () {
        // During the confirmation wait onCheck is true, so closing the panel here is the decline
        // path and ends the uninstall talk.
        if(onCheck) {
            StopCoroutine ("PushUninstallButtonTalk");
        }
        GameObject.Find ("Canvas").transform.Find ("Uninstall/Check").gameObject.SetActive (false);
    }

    public void OpenReward () {
        onCheck = true;
        GameObject.Find ("Canvas").transform.Find ("Uninstall/Reward").gameObject.SetActive (true);
        // Adds 1000 gold per call and stores the new total under the GOLD status key right away,
        // rather than at the end of the talk.
        A.Gold += 1000;
        PlayerPrefs.SetInt (Player.PlayerStatus.GOLD.ToString(), A.Gold);
    }

    public void CloseReward () {
        // Releases the wait that follows OpenReward in PushUninstallButtonTalk.
        onCheck = false;
        GameObject.Find ("Canvas").transform.Find ("Uninstall/Reward").gameObject.SetActive (false);
    }

    public void PushOnCheck () {
        // This must come before CloseCheck. If onCheck were still true, CloseCheck would stop the
        // talk coroutine as if the player had declined.
        onCheck = false;
        CloseCheck ();
        // Persisting this flag keeps the uninstall button hidden on every later Start.
        PlayerPrefs.SetString("pushUninstallButton","true");
        InvalidateUninstallButton();
    }

    public void InvalidateUninstallButton () {
        GameObject.Find ("Canvas").transform.Find ("UninstallButton").gameObject.SetActive (false);
    }

    public void ActivateSearchButton () {
        GameObject.Find ("Canvas").transform.Find ("FIA_SearchButton").gameObject.SetActive (true);
    }

    public void InvalidateSearchButton () {
        GameObject.Find ("Canvas").transform.Find ("FIA_SearchButton").gameObject.SetActive (false);
    }

    public void PushFIA_SearchButton () {
        // Refreshes URL's play-time snapshot at the moment the search button is pressed.
        U.GetPlayTime ();
        StartCoroutine("PushFIA_SearchButtonTalk");
    }

    public IEnumerator PushFIA_SearchButtonTalk () {
        // Clearing FIA_Escape first means Start will not show the search button again and the peek
        // talk no longer qualifies, even if this talk is left unfinished.
        PlayerPrefs.SetString("FIA_Escape","false");
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, ("こ、こんにちは・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, ("お久しぶりです・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("え？　なんで隠れてるのかって？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("だって・・・それは・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, ("恥ずかしい・・・から・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.ANGRY, ("だって、だって！" + P.PlayerName + "さんがいなくなるって話なのに\nなぜか私が逃げ出しちゃうし・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("その間ずっと" + P.PlayerName + "さんに" + MM.Nickname + "のこと\n見てもらってた訳だし・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, ("でもでも！　そんな私を" + P.PlayerName + "さんは\n探しに来てくれたりして嬉しかったり・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK_WELL, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.ANGRY, ("にゃーーーーっ！！") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("もうごちゃごちゃで・・・\nよく分かんないよ・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SAD, ("とりあえず・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("心配かけて・・・ごめんなさい・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("ねぇ、") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("もう、辞めるなんて言わない？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("ほんとに・・・？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("ほんとに、ほんと？？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.WELL, ("じゃ、じゃあしょうがないな～\n私はお姉ちゃんなので許してあげます") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SMILE, ("これからもよろしくね～\nよしよ～し") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.NATURAL, ("へ？　逃走してたのはフィアの方だって？") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.LOOK, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.ANGRY, ("も、もうその話はいいでしょっ！\nあ～っ！　あ～っ！　聞ーこーえーまーせーんー！") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SMILE, ("ほ、ほら、" + MM.Nickname + "のトレーニングに行くよー。\n早く早くー！") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.NATURAL, ("・・・") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.NATURAL, (P.PlayerName + "さん") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;
        M.Talk ( Character.FIA.ToString(), (int)FIA_Face.SMILE, ("これからもずっと、ず～っとよろしくね！") );
        yield return new WaitUntil (() => EndMessage ());
        yield return null;

        // The button is hidden and the escape music is swapped for the standard farm track only
        // after the last line.
        InvalidateSearchButton();
        FA.StopFarmBGM(FarmAudio.FarmBGM_List.FIA_ESCAPE);
        FA.PlayFarmBGM(FarmAudio.FarmBGM_List.FARM_STANDARD);

    }
    
}

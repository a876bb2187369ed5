using UnityEngine;

public class URL : MonoBehaviour {

    // other
    [SerializeField] private Player         P;
    [SerializeField] private MyMonster      MM;

    // play time
    [SerializeField] private int            playTimeHour;
    [SerializeField] private int            playTimeMin;
    [SerializeField] private float          playTimeSec;

    private void Start () {
        // Start overwrites any Inspector assignment. Player and MyMonster must be on this
        // GameObject, or these fields become null and the play-time and nickname reads throw.
        P               = GetComponent<Player>();
        MM              = GetComponent<MyMonster>();
    }

    private void Update () {
    }

    public void GooglePlay () {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ExampleStudio.CryptoMonsterFarm");
    }

    public void Privacy () {
        Application.OpenURL("https://studio.example/2018/10/21/unity-cryptomonsterfarm-privacy/");
    }

    public void PushUninstall () {
        Application.OpenURL("https://studio.example/2018/10/04/opinion/");
    }

    /// <summary>
    /// Takes a snapshot of the Player's play-time counters. Later changes to Player are not seen
    /// here until this is called again.
    /// </summary>
    public void GetPlayTime () {
        playTimeHour    = P.PlayTimeHour;
        playTimeMin     = P.PlayTimeMin;
        playTimeSec     = P.PlayTimeSec;
    }

    public void PushSearchRequest () {
        string appraisal = string.Empty;

        // The branches are tested top to bottom and the first match wins: 0 h 0 m 45 s takes the
        // first, 0 h 5 m 30 s the second, 0 h 30 m the third, 1 h 20 m the fourth and 3 h the
        // last. If no branch matches, the appraisal line stays empty.
        if(playTimeHour == 0 && playTimeMin == 0 && playTimeSec <= 60.0f){
            appraisal = "たぶん世界最速です";
        }
        else if(playTimeHour == 0 && playTimeMin <= 10){
            appraisal = "だいたい世界最速です";
        }
        else if(playTimeHour == 0 && playTimeMin > 10 && playTimeMin <= 60){
            appraisal = "それなりに世界最速です";
        }
        else if(playTimeHour == 1 && playTimeMin >= 0 && playTimeMin <= 60){
            appraisal = "あなたの中では世界最速です";
        }
        else if(playTimeHour > 1){
            appraisal = "長時間プレイしてくれたあなたは神です";
        }

        // The int cast truncates the seconds rather than rounding them, so 59.8 s prints as 59.
        string myTweet = playTimeHour.ToString() + " 時間 " + playTimeMin.ToString() + " 分 " + ((int)playTimeSec).ToString() + " 秒 " 
                        + "\n\n" + "絶対に押してはいけないボタンを押しました。"
                         + "\n\n" + appraisal 
                        + "\n\n" + "#CryptoMonsterFarm #クリプトモンスターファーム ";
        // EscapeURL percent-encodes the spaces, newlines, Japanese text and hash signs, so the
        // whole message arrives intact as the text query parameter.
        Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL (myTweet));
    }

    public void Opinion () {
        Application.OpenURL("https://studio.example/2018/10/04/opinion/");
    }

    public void TweetAfterFuneral () {
        // Refreshes the snapshot so the tweet carries the current play time rather than whatever
        // was last copied.
        GetPlayTime ();

        string myTweet = "プレイ時間"
                        + playTimeHour.ToString() + " 時間 " 
                        + playTimeMin.ToString() + " 分 " 
                        + ((int)playTimeSec).ToString() + " 秒 " 
                        + "。" + MM.Nickname + "が旅立ちました。"
                        + "\n\n" + "#CryptoMonsterFarm #クリプトモンスターファーム " ;

        Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL (myTweet));
    }

    public void LINE_STORE_Stamp () {
        Application.OpenURL ("https://store.line.me/stickershop/product/5003925/ja");
    }

    public void TweetAfterGameClear () {
        GetPlayTime ();

        string myTweet = "プレイ時間" 
                        + playTimeHour.ToString() + " 時間 " 
                        + playTimeMin.ToString() + " 分 " 
                        + ((int)playTimeSec).ToString() + " 秒 " 
                        + "。"
                        + "\n\n" + " ゲームをクリアしました。"
                        + "\n\n" + "#CryptoMonsterFarm #クリプトモンスターファーム ";

        Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL (myTweet));
    }

    public void Twitter_Cynonex () {
        Application.OpenURL ("https://twitter.com/example_studio");
    }

    public void Twitter_Orange () {
        Application.OpenURL ("https://twitter.com/example_artist");
    }

}

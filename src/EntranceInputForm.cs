/*
 * Runs the name-entry form used to choose the player's name and the monster's nickname, and stores
 * the accepted text in PlayerPrefs. Two flags, set from outside through the properties, decide
 * which name is being entered. Update polls the shared input Text every frame and enables the
 * register button only when the text is not empty. Register checks the text, saves it under the
 * PlayerStatus or MonsterStatus key and closes the form.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EntranceInputForm : MonoBehaviour
{
    // キャラクター
    public enum Character
    {
        FIA,
        KAREN
    }

    // 表情
    public enum FIA_Face
    {
        /// <summary>
        /// Cast to int as the face index passed to Message.Talk, so member order decides which face
        /// is shown.
        /// </summary>
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY
    }
    public enum KAREN_Face
    {
        NATURAL,
        SMILE,
        SMILE2,
        WELL,
        SAD,
        ANGRY
    }

    // -----プレイヤーステータス-----
    private enum PlayerStatus
    {
        /// <summary>
        /// Only ToString of these members is used, so the member name, not its order, is the key.
        /// For example, the player name is stored under "PLAYER_NAME".
        /// </summary>
        PLAYER_NAME,
        MONEY,
        GOLD,
        PLAY_TIME
    };

    // モンスター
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
    };
    // ------------------------------

    // スクリプト
    [SerializeField] Message M;

    // モンスター情報
    [SerializeField] MyMonster MM;
    [SerializeField] SceneTransition ST;

    //----プレイヤー名を決めるために使う変数----
    [SerializeField] bool onPlayerNameInputForm;   // 入力フォーム判定
    [SerializeField] string playerName;            // 名前書き出し用
    [SerializeField] GameObject inputForm;         // 入力フォーム
    [SerializeField] Button registerButton;        // 決定ボタン
    [SerializeField] Text nameText;                // 見たい変数
    // -------------------------------------------

    //-------モンスターの名前を決めるために使う変数-------
    [SerializeField] bool onMonsterNameInputForm;   // 入力フォーム
    [SerializeField] string monsterName;            // モンスターのニックネーム書き出し用
    // -------------------------------------------

    // Start is called before the first frame update
    void Start()
    {
        //------オブジェクトやスクリプトの取得------
        M = GetComponent<Message>();
        
        // transform.Find can reach inactive children, so the form can start hidden.
        // GameObject.Find only needs Canvas itself to be active.
        inputForm = GameObject.Find("Canvas").transform.Find("InputForm").gameObject;
        // Reads the Text child that displays the field's content. Both name forms share this Text.
        nameText = inputForm.transform.Find("InputField/Text").GetComponent<Text>();
        registerButton = inputForm.transform.Find("Register").GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        // Both checks run every frame. If both flags were true, they would share one button, and
        // the monster check, running last, would decide its state.
        PlayerNameInputForm();
        MonsterNameInputForm();
    }

    /// <summary>
    /// メッセージ終了条件
    /// </summary>
    public bool EndMessage()
    {
        return M.GetIsEndMessage();
    }

    /// <summary>
    /// プレイヤー名入力フォーム用
    /// </summary>
    public void PlayerNameInputForm()
    {
        if (onPlayerNameInputForm)
        {
            playerName = nameText.text;
            if (playerName == string.Empty)
            {
                registerButton.interactable = false;
            }
            else
            {
                registerButton.interactable = true;
            }
        }
    }

    /// <summary>
    /// モンスターの名前入力用フォーム
    /// </summary>
    public void MonsterNameInputForm()
    {
        if (onMonsterNameInputForm)
        {
            monsterName = nameText.text;
            if (monsterName == string.Empty)
            {
                registerButton.interactable = false;
            }
            else
            {
                registerButton.interactable = true;
            }
        }
    }

    /// <summary>
    /// 文字を取得して表示と決定ボタンを反応させる処理
    /// </summary>
    public void Register()
    {
        // プレイヤーの任意入力フォーム時
        if (onPlayerNameInputForm)
        {
            // 入力フォームが空欄でなく「NONE」でない
            if (playerName != string.Empty && playerName != "NONE")
            {
                // プレイヤー変数に入力フォームの文字を渡し、PlayerPrefsに書き出す
                PlayerPrefs.SetString(PlayerStatus.PLAYER_NAME.ToString(), playerName);
                // After the save, the field is cleared and the flag dropped before the form
                // closes, so later Update frames stop copying the text.
                Debug.Log(playerName);
                // 入力チェック用の文

                // 入力フォームの文字を消す
                DeleteText();

                // 名前入力フォーム判定を消す
                onPlayerNameInputForm = false;

                // 文字入力フォームを消す
                CloseInputForm();
            }
            // 入力フォームが空欄の場合
            else
            {
                // Reached for an empty entry or the exact text "NONE". The button is switched off,
                // but for "NONE" the next Update turns it back on because the text is not empty.
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "この名前は使えないよ" + "\n" + "もう一度を入力してね");

                // 決定ボタンが反応しなくする
                registerButton.interactable = false;
            }
        }
        // モンスター名付けの時
        else if (onMonsterNameInputForm)
        {
            // 入力フォームが空でなく「NONE」でない時
            if (monsterName != string.Empty && monsterName != "NONE")
            {
                // Saved under the key "NICKNAME". Unlike the player branch, this branch leaves the
                // field text in place when the form closes.
                PlayerPrefs.SetString(MonsterStatus.NICKNAME.ToString(), monsterName);
                Debug.Log(monsterName);
                // モンスター入力判定を消す
                onMonsterNameInputForm = false;

                // 文字入力フォームを消す
                CloseInputForm();
            }
            // 入力フォームが空欄の場合
            else
            {
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "もう一度名前を入力してね");

                // 決定ボタンが反応しなくする
                registerButton.interactable = false;
            }
        }
    }

    /// <summary>
    /// 文字入力フォーム
    /// </summary>
    public void OpenInputForm()
    {
        // Only shows the form. The caller must also set OnPlayerNameInputForm or
        // OnMonsterNameInputForm; otherwise Update leaves the button alone and Register does
        // nothing.
        inputForm.SetActive(true);
    }

    /// <summary>
    /// 文字入力フォームを消す
    /// </summary>
    public void CloseInputForm()
    {
        inputForm.SetActive(false);
    }

    /// <summary>
    /// 文字入力フォームの文字を消す
    /// </summary>
    public void DeleteText()
    {
        // Clears the InputField's own text, looked up again by path. The displayed Text that
        // Update reads follows it.
        InputField inputField = GameObject.Find("Canvas").transform.Find("InputForm/InputField").GetComponent<InputField>();
        inputField.text = string.Empty;
    }

    //--------GetSet--------
    #region Get・Set
    public bool OnPlayerNameInputForm
    {
        get { return onPlayerNameInputForm; }
        set { onPlayerNameInputForm = value; }
    }

    public string PlayerName
    {
        get { return playerName; }
        set { playerName = value; }
    }

    public bool OnMonsterNameInputForm
    {
        get { return onMonsterNameInputForm; }
        set { onMonsterNameInputForm = value; }
    }

    public string MonsterName
    {
        get { return monsterName; }
        set { monsterName = value; }
    }

    #endregion
}

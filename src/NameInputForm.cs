/*
 * Collects a nickname for the monster. Input shows InputPanel and finds its InputField, and
 * EndEdit clears any entry longer than eight characters. OnClick saves the displayed text under
 * the NICKNAME key that MyMonster reads, then loads the Farm scene. Update polls every frame to
 * keep the OK button disabled while the field is empty.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NameInputForm : MonoBehaviour
{
    //モンスターのステータス
    private enum MonsterStatus
    {
       /// <summary>
       /// Only NICKNAME is used here. Keys come from member names, so this name must match
       /// MyMonster's.
       /// </summary>
       MONSTER_NAME,
       NICKNAME,

       //フェーズごとのステータス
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

       //スタンダートのステータス
       LIFESPAN, //寿命
       FATIGUE, //疲労
       STRESS, //ストレス

       //強化素材の適正
       LIFE_GC_APTITUDE,
       POWER_GC_APTITUDE,
       WISDOM_GC_APTITUDE,
       HIT_GC_APTITUDE,
       AVOIDANCE_GC_APTITUDE,
       ROBUSTNESS_GC_APTITUDE
    }

    public InputField inputField;

    public string inputFieldText;

    public Button btn;



    // Start is called before the first frame update
    void Start()
    {
        //入力が完了しているか

        btn = GameObject.Find("Canvas").transform.Find("InputPanel/InputField/Button").GetComponent<Button>();
    }


    // Update is called once per frame
    void Update()
    {
        // ButtonActivation reads inputField.text every frame. inputField must therefore be set, in
        // the Inspector or by Input, before this runs, or each frame throws.
        ButtonActivation();
    }

    //入力フォームの呼び出し
    //呼び出すと現れて解決すると消える
    public void Input()
    {
        //InputPanelを現す
        GameObject.Find("Canvas").transform.Find("InputPanel").gameObject.SetActive(true);

        //InputFieldを取得する処理を記述
        inputField = GameObject.Find("Canvas/InputPanel/InputField").GetComponent<InputField>();
    }

    //入力する度に呼ばれる
    public void OnValueChange()
    {
        Debug.Log(inputField.text);
    }

    //入力が完了したら呼び出される
    //制限字数を超えたら空白に戻る
    public void EndEdit()
    {
        // Exactly 8 characters is kept. Nine or more clears the field and refocuses it so the
        // player can type again.
        if ( inputField.text.Length > 8)
            {
                inputField.text = string.Empty; //空白に戻す
                Debug.Log(inputField.text);
                //再入力できるようにする
                inputField.ActivateInputField();
            }
    }


    // OKボタンが押された時に発動する関数
    public void OnClick()
    {
        // textにInputFieldのTextを代入
        inputFieldText = inputField.transform.Find("Text").GetComponent<Text>().text;
        // The saved value is what the child Text object displays. MyMonster.GetStatus loads it as
        // nickname once the Farm scene starts.
        PlayerPrefs.SetString(MonsterStatus.NICKNAME.ToString(),inputFieldText);
        //モンスターの名前がPlayerPrefsクラスに格納できたのか、デバックログでチェック
        Debug.Log(PlayerPrefs.GetString(MonsterStatus.NICKNAME.ToString()));
        SceneManager.LoadScene("Farm");
    }

    // インプットフィールドに入力がないときにボタンを押せなくする処理
    public void ButtonActivation()
    {
        if (inputField.text== string.Empty)
        {
            btn.interactable = false; 
        }
        else if (inputField.text != string.Empty)
        {
            btn.interactable = true; 
        }
    }
}

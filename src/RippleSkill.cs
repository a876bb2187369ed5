/*
 * Defines unlock conditions for individual skills and records the last unlocked skill. Each Unlock
 * method passes fixed costs and prerequisites to UnlockMonsterSkill.UnlockSkill on the same
 * GameObject. It then calls SetNewSkill, which writes the skill's number, name and length to
 * PlayerPrefs under getSkillNumber, getSkillName and getSkillLength.
 */
using UnityEngine;
using UnityEngine.UI;

public class RippleSkill : MonoBehaviour
{
    /*
    情報を追加するとき
      enumとUnlock～追加→UnlockMonsterSkillスクリプトに追加なのです
    */

    //スキル解放するオブジェクト
    [SerializeField] private UnlockMonsterSkill UMS;

    //取得したスキル情報の
    [SerializeField] private int skillNumber;
    [SerializeField] private string skillName;
    [SerializeField] private string skillLength;

    //追加するときは、enumの一番下に、追記していく
    public enum RIPPLE_Skill
    {
        /// <summary>
        /// Member names, through ToString, are the skill identifiers, so PLASMA_SPINNER's
        /// prerequisite is the text SPINNER. Renaming a member changes its identifier.
        /// </summary>
        NONE,
        GLAD,
        SORROW,

        /// <summary>
        /// Both spinner unlocks record the length short. SetNewSkill runs after UnlockSkill without
        /// checking anything from that call.
        /// </summary>
        SPINNER,
        PLASMA_SPINNER,
    }

    //エナジージェムの画像切り替え
    public enum GemImage
    {
        RED,
        GREEN,
        BLUE,
    }


    //所持金の画像の切り替え用
    public enum MoneyImage
    {
        MONEY,
        GOLD,
    }


    // Start is called before the first frame update
    void Start()
    {
        //オブジェクトのコンポーネントを指定
        UMS = GetComponent<UnlockMonsterSkill> ();

        //スキルの情報を格納する変数の初期化処理
        skillNumber = 0;
        // These fields are only reset here. SetNewSkill's parameters share their names and shadow
        // them, so that method never changes these fields.
        skillName = string.Empty;
        skillLength = string.Empty;
    }


    // Update is called once per frame
    void Update()
    {
    }


    //スピナーの解放
    public void UnlockSPINNER()
    {
        //解放条件や内容
        UMS.UnlockSkill(

            //スキルの名前
            RIPPLE_Skill.SPINNER.ToString(),
            //スキルナンバー
            0,

            //必要な満足度の%
            20,

            //解放に必要な前提スキルの要素数
            0,

            //解放条件1に必要なコインの額
            1000,

            //解放条件2に必要な前提スキル
            string.Empty,

            //解放条件2に必要な前提スキルの熟練度
            0,

            //解放条件3に必要なジェムの要素数
            0,

            //解放条件3に必要な結晶物
            string.Empty,

            //解放条件3に必要なジェムの個数
            0,

            //解放条件3に必要な結晶物の熟練度
            0
        );

        //アンロックスキルを格納
        SetNewSkill(0, RIPPLE_Skill.SPINNER.ToString(), "short");
    }


    //プラズマスピナーの解放
    public void UnlockPLASMA_SPINNER()
    {
        //解放条件や内容
        UMS.UnlockSkill(

            //スキルの名前
            RIPPLE_Skill.PLASMA_SPINNER.ToString(),
            //スキルナンバー
            1,

            //必要な満足度の%
            50,

            //解放に必要な前提スキルの要素数
            0,

            //解放条件1に必要なコインの額
            3000,

            //解放条件2に必要な前提スキル
            RIPPLE_Skill.SPINNER.ToString(),

            //解放条件2に必要な前提スキルの熟練度
            0,

            //解放条件3に必要なジェムの要素数
            50,

            //解放条件3に必要な結晶物
            string.Empty,

            //解放条件3に必要なジェムの個数
            0,

            //解放条件3に必要な結晶物の熟練度
            0
        );

        //アンロックスキルを格納
        SetNewSkill(0, RIPPLE_Skill.PLASMA_SPINNER.ToString(), "short");
    }


    //スキルの結果をRippleConditionスクリプトに渡す
    public void SetNewSkill(int skillNumber, string skillName, string skillLength)
    {
        // The number is stored as a string through ToString, e.g. 0 becomes "0", so a reader must
        // use GetString and parse it.
        PlayerPrefs.SetString ("getSkillNumber", skillNumber.ToString());
        PlayerPrefs.SetString("getSkillName", skillName);
        PlayerPrefs.SetString("getSkillLength", skillLength);
    }
}

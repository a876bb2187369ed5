/*
 * Writes the current monster's stats from MyMonster into PlayerPrefs under one of ten numbered
 * slots. It also shows one slot's saved stats and every slot's nickname on the Canvas save panel,
 * and can overwrite a slot with placeholder values. A slot button is pressed first:
 * CheckSlotNumber turns that button's GameObject name into slotNumber, which SaveMonserStatus and
 * WriteMonserStatus then use as the key suffix. Each key is an enum member name followed by the
 * slot digit, so all fields of all slots share one flat PlayerPrefs namespace. After saving, the
 * panel closes and WorkshopSetMonster fades the screen and removes the monster from the workshop.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class SaveMonster : MonoBehaviour
{
    /// <summary>
    /// Member names, not their numeric values, are used: ToString gives the key prefix, so
    /// SAVE_POWER in slot 4 becomes the key "SAVE_POWER4". Renaming a member leaves data already
    /// stored under the old name unreachable.
    /// </summary>
    public enum Save
    {
        SAVE_MONSTER_NAME,
        SAVE_NICKNAME,
        SAVE_RANK,
        SAVE_LIFE,
        SAVE_POWER,
        SAVE_WISDOM,
        SAVE_HIT,
        SAVE_AVOIDANCE,
        SAVE_ROBUSTNESS,
        SAVE_AGE,
        SAVE_TRUE_AGE,
        SAVE_AGE_YEAR,
        SAVE_AGE_MONTH,
        SAVE_MOVE_SPEED,
        SAVE_AP_SPEED,
        SAVE_LIFESPAN,
        SAVE_FATIGUE,
        SAVE_STRESS,
        SAVE_LIFE_GC_APTITUDE,
        SAVE_POWER_GC_APTITUDE,
        SAVE_WISDOM_GC_APTITUDE,
        SAVE_HIT_GC_APTITUDE,
        SAVE_AVOIDANCE_GC_APTITUDE,
        SAVE_ROBUSTNESS_GC_APTITUDE,
        SAVE_CHECK_RETIRE,
        SAVE_CHECK_REVIVAL,
        SAVE_NONE_PREFERENCE,
        SAVE_EUR_PREFERENCE,
        SAVE_JPY_PREFERENCE,
        SAVE_USD_PREFERENCE,
        SAVE_SHORT_SKILL,
        SAVE_MIDDLE_SKILL,
        SAVE_LONG_SKILL,
        SAVE_OUT_SKILL,
        SAVE_PLAYER_SKILL,
        SAVE_PLAYER_SKILL_USE_NUMBER,
    }

    /// <summary>
    /// Passed to Message.Talk by name through ToString, identifying the speaking character.
    /// </summary>
    public enum Character
    {
        FIA,
        KAREN,
    }

    /// <summary>
    /// Cast to int when passed to Talk, so member order sets the face index: WELL is 2 here.
    /// </summary>
    public enum FIA_Face
    {
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY,
    }

    /// <summary>
    /// SMILE2 sits between SMILE and WELL, so the same face name has a different index than in
    /// FIA_Face: WELL is 3 here.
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

    /// <summary>
    /// These four references are reassigned in Start from components on this same GameObject, so
    /// values set in the inspector are replaced.
    /// </summary>
    [SerializeField]
    private MyMonster MM = default;
    [SerializeField]
    private Message M = default;
    [SerializeField]
    private WorkshopSetMonster WSM = default;
    [SerializeField]
    private SceneTransition ST = default;
    [SerializeField]
    private List<int> lifeList = new List<int>();
    /// <summary>
    /// Index 0 to 9 of the chosen save slot, set by CheckSlotNumber. Keeping it single-digit keeps
    /// skill keys distinct: skill 1 in slot 1 gives "...SKILL11", while skill 11 in slot 1 gives
    /// "...SKILL111".
    /// </summary>
    [SerializeField]
    private int slotNumber = 0;
    [SerializeField]
    private int life = 0;
    [SerializeField]
    private int power = 0;
    [SerializeField]
    private int wisdom = 0;
    [SerializeField]
    private int hit = 0;
    [SerializeField]
    private int avoidance = 0;
    [SerializeField]
    private int robustness = 0;
    [SerializeField]
    private int age = 0;
    [SerializeField]
    private int trueAge = 0;
    [SerializeField]
    private float moveSpeed = 0.0f;
    [SerializeField]
    private float APSpeed = 0.0f;
    [SerializeField]
    private int lifespan = 0;
    [SerializeField]
    private int fatigue = 0;
    [SerializeField]
    private int stress = 0;
    [SerializeField]
    private string checkRetire = default;
    /// <summary>
    /// Holds the last slot button passed in; a null argument leaves it unchanged, so an earlier
    /// selection survives.
    /// </summary>
    [SerializeField]
    private GameObject slotNumberObject = default;

    // Start is called before the first frame update
    void Start()
    {
        // GetComponent returns null when the component is missing, and the methods below use these
        // references without checks, so all four must sit on this GameObject.
        MM = GetComponent<MyMonster>();
        M = GetComponent<Message>();
        WSM = GetComponent<WorkshopSetMonster>();
        ST = GetComponent<SceneTransition>();

    }

    // Update is called once per frame
    void Update()
    {

    }

    //ステータスをセーブ
    public void SaveMonserStatus()
    {
        //必要なパラメータをセーブ

        PlayerPrefs.SetString(Save.SAVE_MONSTER_NAME.ToString() + slotNumber.ToString(), MM.MonsterName);
        // These Set calls change PlayerPrefs in memory; they reach disk on PlayerPrefs.Save or
        // application quit, and neither happens in this method.
        PlayerPrefs.SetString(Save.SAVE_NICKNAME.ToString() + slotNumber.ToString(), MM.Nickname);
        PlayerPrefs.SetString(Save.SAVE_RANK.ToString() + slotNumber.ToString(), MM.Rank);
        PlayerPrefs.SetInt(Save.SAVE_LIFE.ToString() + slotNumber.ToString(), MM.Life);
        PlayerPrefs.SetInt(Save.SAVE_POWER.ToString() + slotNumber.ToString(), MM.Power);
        PlayerPrefs.SetInt(Save.SAVE_WISDOM.ToString() + slotNumber.ToString(), MM.Wisdom);
        PlayerPrefs.SetInt(Save.SAVE_HIT.ToString() + slotNumber.ToString(), MM.Hit);
        PlayerPrefs.SetInt(Save.SAVE_AVOIDANCE.ToString() + slotNumber.ToString(), MM.Avoidance);
        PlayerPrefs.SetInt(Save.SAVE_ROBUSTNESS.ToString() + slotNumber.ToString(), MM.Robustness);
        PlayerPrefs.SetInt(Save.SAVE_AGE.ToString() + slotNumber.ToString(), MM.Age);
        PlayerPrefs.SetInt(Save.SAVE_TRUE_AGE.ToString() + slotNumber.ToString(), MM.TrueAge);
        PlayerPrefs.SetInt(Save.SAVE_AGE_YEAR.ToString() + slotNumber.ToString(), MM.AgeYear);
        PlayerPrefs.SetInt(Save.SAVE_AGE_MONTH.ToString() + slotNumber.ToString(), MM.AgeMonth);
        PlayerPrefs.SetInt(Save.SAVE_LIFESPAN.ToString() + slotNumber.ToString(), MM.Lifespan);
        PlayerPrefs.SetInt(Save.SAVE_FATIGUE.ToString() + slotNumber.ToString(), MM.Fatigue);
        PlayerPrefs.SetInt(Save.SAVE_STRESS.ToString() + slotNumber.ToString(), MM.Stress);
        PlayerPrefs.SetInt(Save.SAVE_LIFE_GC_APTITUDE.ToString() + slotNumber.ToString(), MM.LifeGCAptitude);
        PlayerPrefs.SetInt(Save.SAVE_POWER_GC_APTITUDE.ToString() + slotNumber.ToString(), MM.PowerGCAptitude);
        PlayerPrefs.SetInt(Save.SAVE_WISDOM_GC_APTITUDE.ToString() + slotNumber.ToString(), MM.WisdomGCAptitude);
        PlayerPrefs.SetInt(Save.SAVE_HIT_GC_APTITUDE.ToString() + slotNumber.ToString(), MM.HitGCAptitude);
        PlayerPrefs.SetInt(Save.SAVE_AVOIDANCE_GC_APTITUDE.ToString() + slotNumber.ToString(), MM.AvoidanceGCAptitude);
        PlayerPrefs.SetInt(Save.SAVE_ROBUSTNESS_GC_APTITUDE.ToString() + slotNumber.ToString(), MM.RobustnessGCAptitude);
        PlayerPrefs.SetString(Save.SAVE_SHORT_SKILL.ToString() + slotNumber.ToString(), MM.ShortSkill);
        PlayerPrefs.SetString(Save.SAVE_MIDDLE_SKILL.ToString() + slotNumber.ToString(), MM.MiddleSkill);
        PlayerPrefs.SetString(Save.SAVE_LONG_SKILL.ToString() + slotNumber.ToString(), MM.LongSkill);
        PlayerPrefs.SetString(Save.SAVE_OUT_SKILL.ToString() + slotNumber.ToString(), MM.OutSkill);
        // AP speed comes from GetAPSpeed and move speed from MoveSpeed; both are stored as floats
        // and reset to 0.0f by DeleteMonserStatus.
        PlayerPrefs.SetFloat(Save.SAVE_AP_SPEED.ToString() + slotNumber.ToString(), MM.GetAPSpeed);
        PlayerPrefs.SetFloat(Save.SAVE_MOVE_SPEED.ToString() + slotNumber.ToString(), MM.MoveSpeed);
        // Retire and revival flags are stored as strings, matching the "false" text
        // DeleteMonserStatus writes.
        PlayerPrefs.SetString(Save.SAVE_CHECK_RETIRE.ToString() + slotNumber.ToString(), MM.CheckRetire);
        PlayerPrefs.SetString(Save.SAVE_CHECK_REVIVAL.ToString() + slotNumber.ToString(), MM.CheckRevival);
        PlayerPrefs.SetString(Save.SAVE_NONE_PREFERENCE.ToString() + slotNumber.ToString(), MM.GetNonePreference);
        PlayerPrefs.SetString(Save.SAVE_EUR_PREFERENCE.ToString() + slotNumber.ToString(), MM.GetEURPreference);
        PlayerPrefs.SetString(Save.SAVE_JPY_PREFERENCE.ToString() + slotNumber.ToString(), MM.GetJPYPreference);
        PlayerPrefs.SetString(Save.SAVE_USD_PREFERENCE.ToString() + slotNumber.ToString(), MM.GetUSDPreference);

        //モンスターの技使用回数を配列でまわす
        for (int i = 0; i < 12; i++)
        {
            // Twelve skill entries are written, so MM.PlayerSkill and MM.PlayerSkillUseNumber must
            // each hold at least 12 items. Keys put the skill index before the slot number: skill
            // 3 in slot 5 becomes "SAVE_PLAYER_SKILL35".
            PlayerPrefs.SetString(Save.SAVE_PLAYER_SKILL.ToString() + i.ToString() + slotNumber.ToString(), MM.PlayerSkill[i]);
            // Every write finishes before WSM.SaveMonster starts, which matters because that path
            // later sets MM.MonsterName to "NONE".
            PlayerPrefs.SetInt(Save.SAVE_PLAYER_SKILL_USE_NUMBER.ToString() + i.ToString() + slotNumber.ToString(), MM.PlayerSkillUseNumber[i]);
        }

        //セーブ画面をOFFにする
        CloseSave();

        //モンスターを保存
        WSM.SaveMonster();
    }

    //セーブナンバーをチェックする
    public void CheckSlotNumber(GameObject obj)
    {
        // The stored object, not the argument, is read next, so passing null reuses the previous
        // slot button.
        GetSlotNumberObject(obj);

        var slotNumberCheck = slotNumberObject.name;

        // Matches the names "Save0" to "Save9", the same buttons WriteMonserName labels. Any other
        // name leaves slotNumber unchanged, so the next save goes to the previously chosen slot.
        for (int i = 0; i < 10; i++)
        {
            if (slotNumberCheck == "Save" + i.ToString())
            {
                slotNumber = i;
            }
        }
    }

    //押されたセーブスロットを取る
    public void GetSlotNumberObject(GameObject obj)
    {
        // Null is ignored rather than clearing the selection.
        if (obj != null)
        {
            slotNumberObject = obj;
        }
    }

    //モンスターのステータスを取ってくる
    public void WriteMonserStatus()
    {
        // The status panel is opened first and then filled from the slot chosen by
        // CheckSlotNumber. A never-used slot shows empty text and 0, because PlayerPrefs returns
        // those defaults for missing keys.
        OpenStatus();

        //カウント変数にセーブナンバーを代入
        var cnt = slotNumber;
        // Each field is reached by a hierarchy path under the object named Canvas, so renaming or
        // moving any of these objects makes Find return null.
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Name/Text").GetComponent<Text>().text = PlayerPrefs.GetString(Save.SAVE_MONSTER_NAME.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Rank/Text").GetComponent<Text>().text = PlayerPrefs.GetString(Save.SAVE_NICKNAME.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Rank/Text").GetComponent<Text>().text = PlayerPrefs.GetString(Save.SAVE_RANK.ToString() + cnt.ToString());
        // Years and months are joined with 歳 and ヶ月, so year 2 and month 5 display as "2歳5ヶ月".
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Age/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_AGE_YEAR.ToString() + cnt.ToString()).ToString() + "歳" + PlayerPrefs.GetInt(Save.SAVE_AGE_MONTH.ToString() + cnt.ToString()).ToString() + "ヶ月";
        // The same integers drive both the slider and its text label below. A value outside the
        // slider's range still shows exactly in the text, while the bar is clamped to the slider's
        // limits.
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Life").GetComponent<Slider>().value = PlayerPrefs.GetInt(Save.SAVE_LIFE.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Power").GetComponent<Slider>().value = PlayerPrefs.GetInt(Save.SAVE_POWER.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Wisdom").GetComponent<Slider>().value = PlayerPrefs.GetInt(Save.SAVE_WISDOM.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Hit").GetComponent<Slider>().value = PlayerPrefs.GetInt(Save.SAVE_HIT.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Avoidance").GetComponent<Slider>().value = PlayerPrefs.GetInt(Save.SAVE_AVOIDANCE.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Robustness").GetComponent<Slider>().value = PlayerPrefs.GetInt(Save.SAVE_ROBUSTNESS.ToString() + cnt.ToString());
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Life/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_LIFE.ToString() + cnt.ToString()).ToString();
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Power/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_POWER.ToString() + cnt.ToString()).ToString();
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Wisdom/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_WISDOM.ToString() + cnt.ToString()).ToString();
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Hit/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_HIT.ToString() + cnt.ToString()).ToString();
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Avoidance/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_AVOIDANCE.ToString() + cnt.ToString()).ToString();
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status/Player/Robustness/Text").GetComponent<Text>().text = PlayerPrefs.GetInt(Save.SAVE_ROBUSTNESS.ToString() + cnt.ToString()).ToString();

    }
    /// <summary>
    /// Overwrites a slot's keys instead of deleting them, so afterwards the slot reads as "NONE",
    /// 0, empty or "false" rather than missing.
    /// </summary>
    public void DeleteMonserStatus(int loadSlotNumber)
    {
        //ロードナンバーを代入
        var cnt = loadSlotNumber;

        // Storing "NONE" as the name is what makes WriteMonserName label this slot "NONE".
        PlayerPrefs.SetString(Save.SAVE_MONSTER_NAME.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_NICKNAME.ToString() + cnt.ToString(), "NONE");
        // Rank alone is blanked to an empty string instead of "NONE".
        PlayerPrefs.SetString(Save.SAVE_RANK.ToString() + cnt.ToString(), string.Empty);
        PlayerPrefs.SetInt(Save.SAVE_LIFE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_POWER.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_WISDOM.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_HIT.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_AVOIDANCE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_ROBUSTNESS.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_AGE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_TRUE_AGE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_AGE_YEAR.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_AGE_MONTH.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_LIFESPAN.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_FATIGUE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_STRESS.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_LIFE_GC_APTITUDE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_POWER_GC_APTITUDE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_WISDOM_GC_APTITUDE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_HIT_GC_APTITUDE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_AVOIDANCE_GC_APTITUDE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetInt(Save.SAVE_ROBUSTNESS_GC_APTITUDE.ToString() + cnt.ToString(), 0);
        PlayerPrefs.SetString(Save.SAVE_SHORT_SKILL.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_MIDDLE_SKILL.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_LONG_SKILL.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_OUT_SKILL.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetFloat(Save.SAVE_AP_SPEED.ToString() + cnt.ToString(), 0.0f);
        PlayerPrefs.SetFloat(Save.SAVE_MOVE_SPEED.ToString() + cnt.ToString(), 0.0f);
        PlayerPrefs.SetString(Save.SAVE_CHECK_RETIRE.ToString() + cnt.ToString(), "false");
        PlayerPrefs.SetString(Save.SAVE_CHECK_REVIVAL.ToString() + cnt.ToString(), "false");
        PlayerPrefs.SetString(Save.SAVE_NONE_PREFERENCE.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_EUR_PREFERENCE.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_JPY_PREFERENCE.ToString() + cnt.ToString(), "NONE");
        PlayerPrefs.SetString(Save.SAVE_USD_PREFERENCE.ToString() + cnt.ToString(), "NONE");
        //モンスターの技使用回数を配列でまわす
        for (int i = 0; i < 12; i++)
        {
            // Covers the same twelve skill keys as SaveMonserStatus, built from skill index then
            // slot number.
            PlayerPrefs.SetString(Save.SAVE_PLAYER_SKILL.ToString() + i.ToString() + cnt.ToString(), "NONE");
            PlayerPrefs.SetInt(Save.SAVE_PLAYER_SKILL_USE_NUMBER.ToString() + i.ToString() + cnt.ToString(), 0);
        }
    }


    //モンスターの名前を取ってくる
    public void WriteMonserName()
    {
        //ワークショップに置いてあるモンスターの名前とニックネーム
        for (int i = 0; i < 10; i++)
        {
            // A never-used slot returns an empty string for both keys, which the check below
            // treats like a cleared slot.
            string monserName = PlayerPrefs.GetString(Save.SAVE_MONSTER_NAME.ToString() + i.ToString());
            string nickname = PlayerPrefs.GetString(Save.SAVE_NICKNAME.ToString() + i.ToString());
            // Three cases show "NONE": no nickname, a slot cleared by DeleteMonserStatus, or a
            // slot never saved.
            if (nickname == string.Empty || monserName == "NONE" || monserName == string.Empty)
            {
                nickname = "NONE";
            }
            // Labels the Text child of button "Save{i}", using the same names CheckSlotNumber maps
            // back to a slot index.
            GameObject.Find("Canvas").transform.Find("Save/SavePanel/Save/Save" + i.ToString() + "/Text").GetComponent<Text>().text = nickname;
        }
    }

    //ステータスを見れるようにする
    public void OpenStatus()
    {
        // GameObject.Find only returns active objects, so the Canvas must be active for this and
        // every other panel lookup.
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status").gameObject.SetActive(true);
    }

    //ステータスを見れないようにする
    public void CloseStatus()
    {
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status").gameObject.SetActive(false);
    }

    public void OpenSave()
    {
        // Hides any status view left open, then refreshes all ten slot labels before the panel is
        // shown.
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status").gameObject.SetActive(false);
        WriteMonserName();
        // The panel opens only when a monster is present; otherwise FIA speaks with the WELL face,
        // saying there is no monster to save.
        if (MM.MonsterName != "NONE")
        {
            GameObject.Find("Canvas").transform.Find("Save").gameObject.SetActive(true);
        }
        else if (MM.MonsterName == "NONE")
        {
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "保存するモンスターがいないよ");
        }

    }

    public void CloseSave()
    {
        // Status is hidden along with the Save root, so the next OpenSave starts from the slot
        // list.
        GameObject.Find("Canvas").transform.Find("Save/SavePanel/Status").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Save").gameObject.SetActive(false);
    }
}

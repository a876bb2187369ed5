/*
 * Records the player's monster choice. NoSelect writes an empty selection straight to PlayerPrefs.
 * The Bitcoin and Ripple selections call Status on the matching component of the MonsterData
 * object, then open the name input form through NIF.
 */
using UnityEngine;

public class CharaSelect : MonoBehaviour
{
    public enum MonsterName
    {
        NONE,

        BITCOIN,

        RIPPLE
    }

    enum MonsterStatus
    {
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

        STRESS
    }

    public NameInputForm NIF;
    public string monsterName;
    public int monsterNumber;
    public int power;
    public int wisdom;
    public int hit;
    public int avoidance;
    public int robustness;
    public int life;
    public int age;
    public int trueAge;
    public int lifespan;
    public int fatigue;
    public int stress;
    public int checkRetire;
    public int correction;
    public int aptitudeS;
    public int aptitudeA;
    public int aptitudeB;
    public int aptitudeC;
    public int aptitudeD;
    public int aptitudeE;
    public int lifeGCAptitude;
    public int powerGCAptitude;
    public int wisdomGCAptitude;
    public int hitGCAptitude;
    public int avoidanceGCAptitude;
    public int robustnessGCAptitude;
    public Bitcoin B;
    public Ripple R;

    // Use this for initialization
    void Start()
    {
        // The select methods use NIF, so none of them may run before this Start.
        NIF = GameObject.Find("GameSystem").GetComponent<NameInputForm>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void NoSelect()
    {
        // The keys are enum member names, so this writes "NONE" under "MONSTER_NAME" and 0 under
        // "monsterNumber".
        PlayerPrefs.SetString(MonsterStatus.MONSTER_NAME.ToString(), MonsterName.NONE.ToString());

        PlayerPrefs.SetInt("monsterNumber", 0);

        PlayerPrefs.SetString(MyMonster.MonsterStatus.OUT_SKILL.ToString(), "NONE");
    }

    public void BitcoinSelect()
    {
        B = GameObject.Find("MonsterData").GetComponent<Bitcoin>();
        // Status runs before Input, the same order RippleSelect uses.
        B.Status();

        NIF.Input();
    }

    public void RippleSelect()
    {
        R = GameObject.Find("MonsterData").GetComponent<Ripple>();
        R.Status();

        NIF.Input();
    }
}

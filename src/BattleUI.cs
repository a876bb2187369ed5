/*
 * Drives the battle screen each frame. Start gathers the battle components from this object and
 * the GameSystem object, fills the nickname, damage and accuracy texts and the status panels, then
 * starts the fade-in. Update refreshes both HP bars and the hit texts from MyMonster,
 * EnemyMonster, BattleDamage and BattleCamera. It ticks the timer and AP only while BattleJudge
 * reports a started, unfinished battle, then advances the damage popups and lets BattleButton move
 * the player. A damage popup takes two steps: Damaged or Damaged2 resets a counter and shows the
 * popup, then IncreaseDamageCount counts it up to the damage value.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleUI : MonoBehaviour
{
    public enum MonsterName
    {
        NONE,

        BITCOIN,

        RIPPLE
    }

    /// <summary>
    /// Only the member names matter here. ToString of a member gives the PlayerPrefs key, so LIFE
    /// reads the key "LIFE".
    /// </summary>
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

    /// <summary>
    /// Enemy keys end in 2, so they do not collide with the player's keys in PlayerPrefs.
    /// </summary>
    enum EnemyStatus
    {
        MONSTER_NAME2,

        NICKNAME2,

        LIFE2,

        POWER2,

        WISDOM2,

        HIT2,

        AVOIDANCE2,

        ROBUSTNESS2,

        AGE2,

        TRUE_AGE2,

        MOVE_SPEED2,

        AP_SPEED2,

        LIFESPAN2,

        FATIGUE2,

        STRESS2,

        LIFE_GC_APTITUDE2,

        POWER_GC_APTITUDE2,

        WISDOM_GC_APTITUDE2,

        HIT_GC_APTITUDE2,

        AVOIDANCE_GC_APTITUDE2,

        ROBUSTNESS_GC_APTITUDE2
    }

    [SerializeField] private MyMonster MM;

    [SerializeField] private EnemyMonster EM;

    [SerializeField] private BattleSkill BS;

    [SerializeField] private BattleCamera BC;

    [SerializeField] private BattleDamage BD;

    [SerializeField] private BattleButton BB;

    [SerializeField] private BattleAP BAP;

    [SerializeField] private BattleTimer BT;

    [SerializeField] private BattleJudge BJ;

    [SerializeField] private BattleSetMonster BSM;

    [SerializeField] private SceneTransition ST;

    [SerializeField] private Training T;

    [SerializeField] private BattleAudio BAU;

    [SerializeField] private Slider playerHPSlider;

    [SerializeField] private Slider player2HPSlider;

    [SerializeField] private Text playerHPText;

    [SerializeField] private Text player2HPText;

    [SerializeField] private Text nickname;

    [SerializeField] private Text nickname2;

    [SerializeField] private Text accuracyText;

    [SerializeField] private Text accuracy2Text;

    [SerializeField] private Text damageText;

    [SerializeField] private Text damageText2;

    /// <summary>
    /// Counts up to the number shown in the player's popup. It works with startDamageCount, which
    /// Damaged sets and CloseDamaged clears.
    /// </summary>
    [SerializeField] private float damageCount;

    [SerializeField] private float damageCount2;

    [SerializeField] private bool startDamageCount;

    [SerializeField] private bool startDamageCount2;

    // Use this for initialization
    void Start()
    {
        MM = gameObject.GetComponent<MyMonster>();

        EM = gameObject.GetComponent<EnemyMonster>();

        BS = gameObject.GetComponent<BattleSkill>();

        BC = GetComponent<BattleCamera>();

        BB = gameObject.GetComponent<BattleButton>();

        BAP = gameObject.GetComponent<BattleAP>();

        BT = gameObject.GetComponent<BattleTimer>();

        BJ = gameObject.GetComponent<BattleJudge>();

        BAU = GetComponent<BattleAudio>();

        BSM = GetComponent<BattleSetMonster>();

        // T and ST live on the GameSystem object rather than on this one, so that object must
        // exist in the scene when Start runs.
        T = GameObject.Find("GameSystem").GetComponent<Training>();

        ST = GameObject.Find("GameSystem").GetComponent<SceneTransition>();

        BD = GetComponent<BattleDamage>();

        // GetBattleText and WriteStatus read MM and EM, so they must run after the lookups above.
        GetBattleText();

        WriteStatus();

        ST.OnFadeIn();
    }

    // Update is called once per frame
    void Update()
    {
        GetPlayerHPSlider();

        GetAccuracy();

        // The timer and AP advance only between battle start and battle end. HP, accuracy and the
        // damage popups keep updating before and after.
        if (BJ.GetBattleStart && !BJ.BattleEnd)
        {
            BT.GetTimer();

            BAP.APCalculation();
		}

        IncreaseDamageCount();

        // This runs every frame, whatever the battle state.
        BB.PlayerMove();
    }

    public void GetBattleText()
    {
        nickname = GameObject.Find("Canvas").transform.Find("MonsterNickname").gameObject.GetComponent<Text>();
        nickname.text = MM.Nickname;

        nickname2 = GameObject.Find("Canvas").transform.Find("MonsterNickname2").gameObject.GetComponent<Text>();
        nickname2.text = EM.Nickname2;

        damageText = GameObject.Find("Canvas").transform.Find("DamagedText/Player").GetComponent<Text>();
        damageText2 = GameObject.Find("Canvas").transform.Find("DamagedText/Player2").GetComponent<Text>();

        accuracyText = GameObject.Find("Canvas").transform.Find("Accuracy").GetComponent<Text>();
        accuracy2Text = GameObject.Find("Canvas").transform.Find("Accuracy2").GetComponent<Text>();
    }

    public void GetPlayerHPSlider()
    {
        // The bars and their texts are looked up again on every call, and Update makes this call
        // every frame.
        playerHPSlider = GameObject.Find("Canvas").transform.Find("HPSlider/PlayerHPSlider").GetComponent<Slider>();
        player2HPSlider = GameObject.Find("Canvas").transform.Find("HPSlider/Player2HPSlider").GetComponent<Slider>();

        playerHPText = playerHPSlider.transform.Find("Text").GetComponent<Text>();
        player2HPText = player2HPSlider.transform.Find("Text").GetComponent<Text>();

        playerHPSlider.value = MM.Life;
        // The maximum is the full Life stored under the LIFE key, while the value is the monster's
        // current Life, so 35 of 80 reads "35 / 80".
        playerHPSlider.maxValue = PlayerPrefs.GetInt(MonsterStatus.LIFE.ToString());
        playerHPText.text = playerHPSlider.value + " / " + playerHPSlider.maxValue;

        player2HPSlider.value = EM.Life2;
        player2HPSlider.maxValue = PlayerPrefs.GetInt(EnemyStatus.LIFE2.ToString());
        player2HPText.text = player2HPSlider.value + " / " + player2HPSlider.maxValue;
    }

    public void WriteStatus()
    {
        // Start calls this once, and nothing in this class calls it again, so the panels keep the
        // values read at that time.
        GameObject.Find("Status/Player/Life").GetComponent<Slider>().value = MM.Life;
        GameObject.Find("Status/Player/Power").GetComponent<Slider>().value = MM.Power;
        GameObject.Find("Status/Player/Wisdom").GetComponent<Slider>().value = MM.Wisdom;
        GameObject.Find("Status/Player/Hit").GetComponent<Slider>().value = MM.Hit;
        GameObject.Find("Status/Player/Avoidance").GetComponent<Slider>().value = MM.Avoidance;
        GameObject.Find("Status/Player/Robustness").GetComponent<Slider>().value = MM.Robustness;

        GameObject.Find("Status/Player/Name/Text").GetComponent<Text>().text = MM.Nickname;
        GameObject.Find("Status/Player/Life/Text").GetComponent<Text>().text = MM.Life.ToString();
        GameObject.Find("Status/Player/Power/Text").GetComponent<Text>().text = MM.Power.ToString();
        GameObject.Find("Status/Player/Wisdom/Text").GetComponent<Text>().text = MM.Wisdom.ToString();
        GameObject.Find("Status/Player/Hit/Text").GetComponent<Text>().text = MM.Hit.ToString();
        GameObject.Find("Status/Player/Avoidance/Text").GetComponent<Text>().text = MM.Avoidance.ToString();
        GameObject.Find("Status/Player/Robustness/Text").GetComponent<Text>().text = MM.Robustness.ToString();

        GameObject.Find("Status/Player2/Life").GetComponent<Slider>().value = EM.Life2;
        GameObject.Find("Status/Player2/Power").GetComponent<Slider>().value = EM.Power2;
        GameObject.Find("Status/Player2/Wisdom").GetComponent<Slider>().value = EM.Wisdom2;
        GameObject.Find("Status/Player2/Hit").GetComponent<Slider>().value = EM.Hit2;
        GameObject.Find("Status/Player2/Avoidance").GetComponent<Slider>().value = EM.Avoidance2;
        GameObject.Find("Status/Player2/Robustness").GetComponent<Slider>().value = EM.Robustness2;

        GameObject.Find("Status/Player2/Name/Text").GetComponent<Text>().text = EM.Nickname2;
        GameObject.Find("Status/Player2/Life/Text").GetComponent<Text>().text = EM.Life2.ToString();
        GameObject.Find("Status/Player2/Power/Text").GetComponent<Text>().text = EM.Power2.ToString();
        GameObject.Find("Status/Player2/Wisdom/Text").GetComponent<Text>().text = EM.Wisdom2.ToString();
        GameObject.Find("Status/Player2/Hit/Text").GetComponent<Text>().text = EM.Hit2.ToString();
        GameObject.Find("Status/Player2/Avoidance/Text").GetComponent<Text>().text = EM.Avoidance2.ToString();
        GameObject.Find("Status/Player2/Robustness/Text").GetComponent<Text>().text = EM.Robustness2.ToString();
    }

    public void Damaged()
    {
        damageCount = 0;
        startDamageCount = true;

        // This goes through the Canvas transform because Transform.Find also reaches inactive
        // children, which GameObject.Find does not, and the popup may be hidden at this point.
        GameObject.Find("Canvas").transform.Find("DamagedText/Player").gameObject.SetActive(true);
    }

    public void Damaged2()
    {
        damageCount2 = 0;
        startDamageCount2 = true;

        GameObject.Find("Canvas").transform.Find("DamagedText/Player2").gameObject.SetActive(true);
    }

    public void CloseDamaged()
    {
        // Counting stops and the popup hides. The counter is zeroed, so the next count starts from
        // 0.
        startDamageCount = false;
        GameObject.Find("DamagedText/Player").SetActive(false);
        damageCount = 0;
    }

    public void CloseDamaged2()
    {
        startDamageCount2 = false;
        GameObject.Find("DamagedText/Player2").SetActive(false);
        damageCount2 = 0;
    }

    public void IncreaseDamageCount()
    {
        // Each popup has its own counter, so both can count at once.
        if (startDamageCount)
        {
            // The player's popup counts toward Damage2 and the enemy's toward Damage. Each frame
            // adds one fifth of the damage, so 20 damage shows 4, 8, 12, 16 and 20 over five
            // frames, then stops because (int)20 is no longer below 20. With 0 damage the text
            // keeps its old content.
            if ((int)damageCount < BD.Damage2)
            {
                damageCount += (BD.Damage2 / 5f);

                damageText.text = "Damaged\n" + (int)damageCount;
            }
        }
        if (startDamageCount2)
        {
            if ((int)damageCount2 < BD.Damage)
            {
                damageCount2 += (BD.Damage / 5f);

                damageText2.text = "Damaged\n" + (int)damageCount2;
            }
        }
    }

    public void ActivateOption()
    {
        // This only forwards to BattleAudio; the class keeps no option state of its own.
        BAU.ActivateOption();
    }

    public void CloseOption()
    {
        BAU.CloseOption();
    }

    public void GetAccuracy()
    {
        // CheckDistance returns a distance band, and each band shows the matching skill accuracy,
        // the player's as "Hit N" and the enemy's as "N Hit". A string that is not listed leaves
        // both texts as they were on the last frame.
        switch (BC.CheckDistance())
        {
            case "short":
                accuracyText.text = "Hit " + BD.ShortSkillAccuracy;
                accuracy2Text.text = BD.ShortSkillAccuracy2 + " Hit";
				break;

            case "middle":
                accuracyText.text = "Hit " + BD.MiddleSkillAccuracy;
                accuracy2Text.text = BD.MiddleSkillAccuracy2 + " Hit";
                break;

            case "long":
                accuracyText.text = "Hit " + BD.LongSkillAccuracy;
                accuracy2Text.text = BD.LongSkillAccuracy2 + " Hit";
                break;

			// When the target is out of range, both sides show zero rather than any skill's
			// accuracy.
			case "out":
				accuracyText.text = "Hit 0";
				accuracy2Text.text = "0 Hit";
				break;
		}
	}
}

/*
 * Holds the action-point gauges for both monsters: AP for player 1 and AP2 for player 2. Both
 * start at 50 and are capped at 99. It shows them, along with the AP cost of each side's current
 * skill, on Canvas text objects. Update only refreshes the texts; the gauges grow when
 * APCalculation is called, at each monster's AP speed per second, and freeze while the matching
 * stop flag is set. Other components read and write gauges and stop flags through the Get-prefixed
 * properties, which are writable despite their names.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleAP : MonoBehaviour
{
    [SerializeField]
    private MyMonster MM;
    [SerializeField]
    private EnemyMonster EM;
    [SerializeField]
    private BattleSkill BS;
   
    [SerializeField]
    private float AP; //플레이어의 AP
    [SerializeField]
    private float AP2; //몬스터의 AP
    [SerializeField]
    private Text APText; //플레이어 AP 나타내는 텍스트
    [SerializeField]
    private Text AP2Text; //몬스터 AP 나타내는 텍스트
    [SerializeField]
    private Text needAPText;
    [SerializeField]
    private Text needAP2Text;
    [SerializeField]
    private float APBonus; //스피드 AP보너스
    [SerializeField]
    private float AP2Bonus;
    [SerializeField]
    private bool APStop; //플레이어 AP정지
    [SerializeField]
    private bool AP2Stop; //몬스터 AP정지
    // Start is called before the first frame update
    void Start()
    {
        MM = gameObject.GetComponent<MyMonster>();
        EM = gameObject.GetComponent<EnemyMonster>();
        BS = gameObject.GetComponent<BattleSkill>();
        AP = 50f;
        AP2 = 50f;
        // transform.Find without a path searches only direct children, so AP, AP2, NeedAP and
        // NeedAP2 must sit directly under Canvas.
        APText = GameObject.Find("Canvas").transform.Find("AP").GetComponent<Text>();
        AP2Text = GameObject.Find("Canvas").transform.Find("AP2").GetComponent<Text>();
        needAPText = GameObject.Find("Canvas").transform.Find("NeedAP").GetComponent<Text>();
        needAP2Text = GameObject.Find("Canvas").transform.Find("NeedAP2").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        GetAPAP2();
        GetNeedAP();
    }

    //플레이어 AP 계산
    public void GetAPAP2()
    {
        // Casting truncates, so 57.9 AP shows as "AP 57" for player 1 and "57 AP" for player 2.
        APText.text = "AP " + (int)AP;
        AP2Text.text = ((int)AP2).ToString() + " AP";
    }
    
    //플레이어가 공격하지 못하게 하는 AP보 너스 계산 사용 x
    public float APBonusCulculation()
    {
        // Divides current AP by 14 minus half the AP speed: AP 50 with speed 8 gives 50 / 10 = 5.
        // A speed of 28 makes the divisor zero, giving float infinity.
        APBonus = AP / (14f - MM.GetAPSpeed / 2f);
        return APBonus;
    }
    public float AP2BonusCulculation()
    {
        // Same formula, using player 2's gauge and EnemyMonster's AP speed.
        AP2Bonus = AP2 / (14f - EM.GetAPSpeed2 / 2f);
        return AP2Bonus;
    }
    
    //AP게이지 계산
    public void APCalculation()
    {
        //스킬 썼으면 AP게이지 멈추게
        if (APStop == true)
        {
            AP = AP;
        }
        else if (APStop == false)
        {
            // The cap is applied one call late. AP 98.9 growing at 10 per second over a 0.02 s
            // frame becomes 99.1, and the next call sets it back to 99.
            if (AP >= 99f)
            {
                AP = 99;
            }
            else if (AP < 99f)
            {
                // Multiplying by Time.deltaTime makes GetAPSpeed a per-second rate, independent of
                // frame rate.
                AP += MM.GetAPSpeed * Time.deltaTime;
            }
        }

        // Player 2's gauge follows the same rules with its own stop flag and EnemyMonster's speed.
        if (AP2Stop == true)
        {
            AP2 = AP2;
        }
        else if (AP2Stop == false)
        {
            if (AP2 >= 99f)
            {
                AP2 = 99;
            }
            else if (AP2 < 99f)
            {
                AP2 += EM.GetAPSpeed2 * Time.deltaTime;
            }
        }
    }

    //여기부터 AP 총량에 대해서
    //AP 텍스트
    public void SetNeedAP(int needAP)
    {
        // Shows the integer cost as plain text; SetNeedAP2 does the same for player 2's label.
        needAPText.text = needAP.ToString();
    }
    public void SetNeedAP2(int needAP2)
    {
        needAP2Text.text = needAP2.ToString();
    }

    public void GetNeedAP()
    {
        // Costs are shown only when player 1's monster is named BITCOIN; for any other name, both
        // labels keep their last text.
        switch (MM.MonsterName)
        {
            case "BITCOIN":
                // Maps player 1's selected skill name to its AP cost, with NONE shown as 0; an
                // unlisted name leaves the label unchanged.
                switch (BS.NowSkill)
                {
                    //비트코인
                    case "PRESS":
                        SetNeedAP(15);
                        break;
                    case "PLASMA_TACKLE":
                        SetNeedAP(24);
                        break;
                    case "METEO_TACKLE":
                        SetNeedAP(48);
                        break;
                    case "NONE":
                        SetNeedAP(0);
                        break;
                    //이더
                    case "TACKLE":
                        SetNeedAP(17);
                        break;
                    case "PLASMA":
                        SetNeedAP(28);
                        break;
                    case "TERA_PRESS":
                        SetNeedAP(38);
                        break;
                    //바이낸스
                    case "FIRE_TACKLE":
                        SetNeedAP(24);
                        break;
                    case "EXPLOSION":
                        SetNeedAP(22);
                        break;
                    case "MEGA_PRESS":
                        SetNeedAP(28);
                        break;
                    //웨이브
                    case "METEO":
                        SetNeedAP(32);
                        break;
                    case "METEO_PRESS":
                        SetNeedAP(42);
                        break;
                    default:
                        break;
                }

                // Player 2's current skill uses the same cost table.
                switch (BS.NowSkill2)
                {
                    //비트코인
                    case "PRESS":
                        SetNeedAP2(15);
                        break;
                    case "PLASMA_TACKLE":
                        SetNeedAP2(24);
                        break;
                    case "METEO_TACKLE":
                        SetNeedAP2(48);
                        break;
                    case "NONE":
                        SetNeedAP2(0);
                        break;
                    //이더
                    case "TACKLE":
                        SetNeedAP2(17);
                        break;
                    case "PLASMA":
                        SetNeedAP2(28);
                        break;
                    case "TERA_PRESS":
                        SetNeedAP2(38);
                        break;
                    //바이낸스
                    case "FIRE_TACKLE":
                        SetNeedAP2(24);
                        break;
                    case "EXPLOSION":
                        SetNeedAP2(22);
                        break;
                    case "MEGA_PRESS":
                        SetNeedAP2(28);
                        break;
                    //웨이브
                    case "METEO":
                        SetNeedAP2(32);
                        break;
                    case "METEO_PRESS":
                        SetNeedAP2(42);
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    //AP 멈추는 곳에 소유권을 주자
    public float GetAP
    {
        get
        {
            // Setting a value skips the 99 cap; APCalculation only pulls it back to 99 on its next
            // call.
            return AP;
        }
        set
        {
            AP = value;
        }
    }
    public float GetAP2
    {
        get
        {
            return AP2;
        }
        set
        {
            AP2 = value;
        }
    }
    public bool GetAPStop
    {
        get
        {
            // While set, APCalculation leaves this gauge unchanged; AP2Stop does the same for
            // player 2.
            return APStop;
        }
        set
        {
            APStop = value;
        }
    }
    public bool GetAP2Stop
    {
        get
        {
            return AP2Stop;
        }
        set
        {
            AP2Stop = value;
        }
    }
}

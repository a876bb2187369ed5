/*
 * Finds the animated model of each monster by name and controls its Animator: firing triggers on
 * request, and freezing or resuming playback. Start resolves both animators and records their
 * normal speed. Update then sets each speed to 0 while its stop flag is set and back to the
 * recorded speed otherwise, so other components pause a monster by setting AnimStop or AnimStop2.
 */
using UnityEngine;

/*
관련 클래스
BattleCamera
*/
public class BattleAnimation : MonoBehaviour
{
    [SerializeField]
    private GameObject mainCamera;

    [SerializeField]
    private BattleCamera BC;

    [SerializeField]
    private MyMonster MM;

    [SerializeField]
    private EnemyMonster EM;

    [SerializeField]
    private string checkMonsterName;
    [SerializeField]
    private string checkMonsterName2;

    [SerializeField]
    private GameObject player; //몬스터1캐릭터
    [SerializeField]
    private GameObject player2; //몬스터2캐릭터

    [SerializeField]
    private Animator anim;
    [SerializeField]
    private Animator anim2;

    [SerializeField]
    private bool animStop;
    [SerializeField]
    private bool animStop2;

    [SerializeField]
    private float animSpeed;
    [SerializeField]
    private float animSpeed2;

    public enum MonsterName
    {
        NONE,
        BITCOIN,
        RIPPLE
    }

    // Start is called before the first frame update
    void Start()
    {
        mainCamera = GameObject.Find("MidPoint/Main Camera");
        BC = GetComponent<BattleCamera>();
        MM = GetComponent<MyMonster>();
        EM = GetComponent<EnemyMonster>();

        //몬스터 데이터의 몬스터 이름이 바뀔 때 마다 애니메이션이 해당 몬스터 애니메이션으로 바뀜
        SetAnimation();
        SetAnimation2();

        // These recorded speeds are what StopAnimation and StopAnimation2 restore after a freeze.
        animSpeed = anim.speed;
        animSpeed2 = anim2.speed;
    }
    
    // Update is called once per frame
    void Update()
    {
        StopAnimation();
        StopAnimation2();
    }

    //몬스터 1 애니메이션 세팅
    public void SetAnimation()
    {
        MM = GetComponent<MyMonster>();
        // The model is the child of the Monster object named after MM.MonsterName; if none
        // matches, Find returns null and reading gameObject throws.
        player = GameObject.Find("Monster").transform.Find(MM.MonsterName).gameObject;
        anim = player.GetComponent<Animator>();
    }

    //몬스터 2 애니메이션 세팅
    public void SetAnimation2()
    {
        EM = GetComponent<EnemyMonster>();
        player2 = GameObject.Find("Monster2").transform.Find(EM.MonsterName2).gameObject;
        anim2 = player2.GetComponent<Animator>();
    }

    public void Animations(string name)
    {
        // The name must match a trigger parameter in player 1's Animator controller, such as HIT
        // sent by BattleAI.
        anim.SetTrigger(name);
    }

    public void Animations2(string name)
    {
        anim2.SetTrigger(name);
    }

    //애니메이션 겹침 방지
    public void StopAnimation()
    {
        if (animStop == true)
        {
            anim.speed = 0f;
        }
        else
        {
            anim.speed = animSpeed;
            animStop = false;
        }
    }

    public void StopAnimation2()
    {
        if(animStop2 == true)
        {
            anim2.speed = 0f;
        }
        else
        {
            anim2.speed = animSpeed2;
            animStop2 = false;
        }
    }

    //소유권
    public bool AnimStop
    {
        get
        {
            return animStop;
        }
        set
        {
            animStop = value;
        }
    }
    public bool AnimStop2
    {
        get
        {
            return animStop2;
        }
        set
        {
            animStop2 = value;
        }
    }
}

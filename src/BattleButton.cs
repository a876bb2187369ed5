/*
 * Drives the battle screen's on-screen controls. It looks up the canvas buttons and sibling
 * components, turns the push button on or off from BattleCamera's live player distance, and runs a
 * push that lasts many frames. Each frame, Update first decides whether a push is allowed and then
 * advances any push in progress. A push press records the starting distance and EM.MoveSpeed2, and
 * moves the second player right until a distance or position limit is reached. It then restores
 * the speed and the controls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BattleButton : MonoBehaviour {
    [SerializeField]
    private MonsterController MC;
    [SerializeField]
    private BattleCamera BC;
    [SerializeField]
    private BattleSetMonster BSM;
    [SerializeField]
    private MyMonster MM;
    [SerializeField]
    private EnemyMonster EM;
    [SerializeField]
    private BattleAI BAI;
    [SerializeField]
    private BattleAnimation BA;
    [SerializeField]
    private Bitcoin B;
    [SerializeField]
    private Ripple R;
    [SerializeField]
    private Button attackbtn;
    [SerializeField]
    private Button pushbtn;
    [SerializeField]
    private Button skillbtn;
    [SerializeField]
    private Button rightbtn;
    [SerializeField]
    private Button leftbtn;
    [SerializeField]
    private EventTrigger attackET;
    [SerializeField]
    private EventTrigger pushET;
    [SerializeField]
    private EventTrigger skillET;
    [SerializeField]
    private EventTrigger rightET;
    [SerializeField]
    private EventTrigger leftET;
    /// <summary>
    /// Hold flags set by the button handlers. Each Down handler sets its own flag and clears the
    /// other, so those calls never leave both set.
    /// </summary>
    [SerializeField]
    private bool rightMove;
    [SerializeField]
    private bool leftMove;
    [SerializeField]
    private Button pushButton;
    /// <summary>
    /// Set by a push press and cleared when Push finishes. While it is set, Push does its work on
    /// every frame.
    /// </summary>
    [SerializeField]
    private bool pushStart;
    /// <summary>
    /// Copy of EM.MoveSpeed2 taken at the push press, so Push can put it back after overriding it
    /// with 8.
    /// </summary>
    [SerializeField]
    private float moveSpeed2;
    /// <summary>
    /// Player distance when push was pressed. The push ends once the live distance exceeds it by
    /// more than 12.
    /// </summary>
    [SerializeField]
    private float playerDistance;
    [SerializeField]
    private GameObject player;
    [SerializeField]
    private GameObject player2;
    
    //초기화 함수
    private void Start() {
        MC = GameObject.Find("GameSystem").GetComponent<MonsterController>(); //몬스터 정보를 불러오기 위함
        BC = GetComponent<BattleCamera>();
        BSM = GetComponent<BattleSetMonster>();
        MM = GetComponent<MyMonster>();
        EM = GetComponent<EnemyMonster>();
        BAI = GetComponent<BattleAI>();
        BA = GetComponent<BattleAnimation>();
        SetButton();
        B = GameObject.Find("MonsterData").GetComponent<Bitcoin>();
        R = GameObject.Find("MonsterData").GetComponent<Ripple>();
        pushStart = false;
        playerDistance = 0f;
        // These read BSM, so they must come after BSM is fetched above.
        player = BSM.Player;
        player2 = BSM.Player2;
    }
    
    private void Update() {
        //PushButton과의 거리에 따라 밀치기 버튼 비/활성화
        ActivatePushButton();
        //밀치기 스타트
        Push();
    }
    
    //버튼을 셋팅한다.
    public void SetButton() {
        // The push button is looked up twice, into pushButton and pushbtn. Both hold the same
        // Canvas/PushButton component, so its interactable state is shared between them.
        pushButton = GameObject.Find("Canvas/PushButton").GetComponent<Button>();
        attackbtn = GameObject.Find("Canvas/AttackButton").GetComponent<Button>();
        attackET = GameObject.Find("Canvas/AttackButton").GetComponent<EventTrigger>();
        pushbtn = GameObject.Find("Canvas/PushButton").GetComponent<Button>();
        pushET = GameObject.Find("Canvas/PushButton").GetComponent<EventTrigger>();
        rightbtn = GameObject.Find("Canvas/RightButton").GetComponent<Button>();
        rightET = GameObject.Find("Canvas/RightButton").GetComponent<EventTrigger>();
        leftbtn = GameObject.Find("Canvas/LeftButton").GetComponent<Button>();
        leftET = GameObject.Find("Canvas/LeftButton").GetComponent<EventTrigger>();
    }
    
    //버튼을 비활성화시킴
    public void ButtonDisabled() {
        // Also clears both move flags, so a held move button stops moving the player until it is
        // pressed again.
        attackbtn.interactable = false;
        attackET.enabled = false;
        if(pushButton.interactable) {
            pushbtn.interactable = false;
        }
        pushET.enabled = false;
        rightbtn.interactable = false;
        rightET.enabled = false;
        leftbtn.interactable = false;
        leftET.enabled = false;
        rightMove = false;
        leftMove = false;
    }
    
    //버튼을 활성화시킴
    public void ButtonAble() {
        attackbtn.interactable = true;
        attackET.enabled = true;
        // Push is re-enabled only within 2.5 units and while BAI.Anim is false. When Push calls
        // this at the end of a push, BAI.Anim is still true, so the push button waits for
        // ActivatePushButton on the next frame.
        if(!pushButton.interactable && (BC.PlayerDistance <= 2.5f) && !BAI.Anim) {
            pushbtn.interactable = true;
        }
        pushET.enabled = true;
        rightbtn.interactable = true;
        rightET.enabled = true;
        leftbtn.interactable = true;
        leftET.enabled = true;  
    }
    
    //플레이어 오른쪽, 왼쪽 이동
    public void PlayerMove() {
        if (rightMove == true) {
            // Right movement stops once the player's x is within 1.5 of the second player's. For
            // example, with the second player at x 260, it stops at 258.5. The else-if test is
            // always true when reached, and translating by a zero vector leaves the position
            // unchanged.
            if(BC.PlayerPosition2.x - 1.5 <= BC.PlayerPosition.x) {
                rightMove = false;
                player.transform.Translate(transform.right * 0 * Time.deltaTime);
            }
            else if(BC.PlayerPosition2.x - 0.5 > BC.PlayerPosition.x) {
                player.transform.Translate(transform.right * MM.MoveSpeed * Time.deltaTime);
            }
        }
        if (leftMove == true) {
            // 245 is the left limit on x; holding left stops there.
            if(BC.PlayerPosition.x <= 245f) {
                leftMove = false;
                player.transform.Translate(transform.right * 0 * Time.deltaTime);
            }
            else if(BC.PlayerPosition.x > 245f) {
                player.transform.Translate(transform.right * -MM.MoveSpeed * Time.deltaTime);
            }
        }
    }
    
    public void RightButtonDown() {
        rightMove = true;
        leftMove = false;
    }
    
    public void RightButtonUp() {
        rightMove = false;
    }

    public void LeftButtonDown() {
        leftMove = true;
        rightMove = false;
    }
    
    public void LeftButtonUp() {
        leftMove = false;
    }

    public void Neutral() {
        rightMove = false;
        leftMove = false;
    }
    
    public void Attack() {
        // Attack is chosen by MM.MonsterName, and a name matching neither string does nothing.
        if(MM.MonsterName == "BITCOIN") {
            B.Attack();
        }
        else if(MM.MonsterName == "RIPPLE") {
            R.Attack();
        }
    }
    
    //PushButton과의 거리에 따라 밀치기 버튼 비/활성화
    public void ActivatePushButton() {
        // This runs every frame, so by the next frame it overrides any push-button state set
        // elsewhere. A push sets BAI.Anim, which keeps the button off for the whole push.
        if (BC.PlayerDistance <= 2.5f && !BAI.Anim) {
            pushButton.interactable = true;
            pushET.enabled = true;
        }
        else {
            pushButton.interactable = false;
            pushET.enabled = false;
        }
    }
    
    //밀치기 버튼을 누르면
    public void PushButton() {
        // Distance and speed are captured before Push changes them. pushStart is set last, so
        // pushing starts on the next Update.
        playerDistance = BC.PlayerDistance;
        BAI.Anim = true;
        BAI.Neutral(); //몬스터 에너미 이동 버튼 비/활성화
        BA.Animations2("HIT");
        pushStart = true;
        moveSpeed2 = EM.MoveSpeed2;
    }
    
    public void Push() {
        if (pushStart == true) {
            ButtonDisabled(); //버튼 비활성화
            EM.MoveSpeed2 = 8f;
            // The push continues while the distance stays within the start distance plus 12 and
            // the second player's x is below 265. For example, pressed at distance 2.0, it ends
            // when the distance passes 14 or x reaches 265. ButtonDisabled and speed 8 are
            // reapplied on every frame of the push.
            if (BC.PlayerDistance <= (playerDistance + 12f) && BC.PlayerPosition2.x < 265f) {
                BAI.Player2Move("right");
            }
            else {
                // Controls, speed and BAI.Anim are restored in this order, and pushStart is
                // cleared last, which stops further pushing.
                ButtonAble(); //버튼 활성화
                EM.MoveSpeed2 = moveSpeed2;
                BAI.Anim = false;
                pushStart = false;
            }
        }
    }
}

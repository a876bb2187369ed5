/*
 * Keeps a pivot centred between the two players, sways the camera around it and measures the
 * players' distance. Start caches the players' positions from BSM and sets the camera, found as a
 * child of MidPoint, at local offset (0, 3, -10). Each frame, Update recentres the pivot, aims the
 * camera at it, turns the pivot back and forth and recomputes the distance band. BattleButton
 * reads PlayerPosition, PlayerPosition2 and PlayerDistance every frame.
 */
using UnityEngine;

public class BattleCamera : MonoBehaviour {
    [SerializeField]
    private BattleSetMonster BSM;
    [SerializeField]
    private GameObject mainCamera;
    [SerializeField]
    private GameObject midPoint;
    /// <summary>
    /// The default values here are replaced in Start by the actual player positions.
    /// </summary>
    [SerializeField]
    private Vector3 playerPosition = new Vector3(250f, 0.7f, 250f);
    [SerializeField]
    private Vector3 playerPosition2 = new Vector3(260f, 0.7f, 250f);
    [SerializeField]
    private Vector3 cameraPosition = new Vector3(0f, 3f, -10f);
    [SerializeField]
    private Vector3 midPointVector = new Vector3(255f, 0.7f, 250f);
    [SerializeField]
    private bool counterclockwise = true;
    [SerializeField]
    private bool clockwise;
    [SerializeField]
    private float rayDistance = 100f;
    [SerializeField]
    private Vector3 toMidpointVector;
    [SerializeField]
    private float angle;
    [SerializeField]
    private float playerDistance;
    [SerializeField]
    private string checkDistance;
    
    
    //처음한번 실행
    private void Awake() {
        
    }

    //초기화 함수
    private void Start() {
        BSM = gameObject.GetComponent<BattleSetMonster>();
        playerPosition = BSM.Player.transform.position;
        playerPosition2 = BSM.Player2.transform.position;
        playerDistance = (playerPosition - playerPosition2).magnitude;
        mainCamera = GameObject.Find("MidPoint/Main Camera");
        mainCamera.transform.localPosition = cameraPosition;
        midPoint = GameObject.Find("MidPoint");
        midPoint.transform.position = midPointVector;
    }
    
    //매 프레임마다 호출
    private void Update() {
        CameraDirection();
        CheckDistance();
    }

    public void CameraDirection() {
        playerPosition = BSM.Player.transform.position;
        playerPosition2 = BSM.Player2.transform.position;
        // The pivot's x is the players' average x, while y and z stay fixed. For example, players
        // at x 250 and 260 give 255.
        midPointVector = new Vector3((playerPosition.x + playerPosition2.x)/2, 0.7f, 250);
        midPoint.transform.position = midPointVector;
        mainCamera.transform.LookAt(midPoint.transform.position);
        toMidpointVector = midPointVector - mainCamera.transform.position;
        Ray ray = new Ray(mainCamera.transform.position, toMidpointVector);
        Debug.DrawRay(ray.origin, ray.direction * rayDistance, Color.blue);
        playerDistance = (playerPosition - playerPosition2).magnitude;
        // 10 degrees per second, scaled by frame time.
        angle = 10 * Time.deltaTime;

        // Yaw swings between about 320 and 40 degrees: it rises until the truncated yaw reaches
        // 40, then falls until it reaches 320. Both blocks run in the same frame, so on a flip
        // frame the second block undoes the first block's rotation.
        if(counterclockwise) {
            if((int)(midPoint.transform.eulerAngles.y)>=40) {
                if((int)(midPoint.transform.eulerAngles.y)<180) {
                    counterclockwise = false;
                    clockwise = true;
                }
            }
            midPoint.transform.Rotate(new Vector3(0f, angle, 0f));
        }
        if(clockwise) {
            if((int)(midPoint.transform.eulerAngles.y)<=320) {
                if((int)(midPoint.transform.eulerAngles.y)>180) {
                    clockwise = false;
                    counterclockwise = true;
                }
            }
            midPoint.transform.Rotate(new Vector3(0f, -angle, 0f));
        }
    }

    public string CheckDistance() {
        // The bands are [0.5, 3] short, (3, 6] middle, (6, 9] long and above 9 out; for example,
        // 4.2 gives "middle". Below 0.5 no band matches, and the previous value is returned, which
        // is null before any match.
        if(0.5f <= playerDistance && playerDistance <= 3f) {
            checkDistance = "short";
        }
        if(3f < playerDistance && playerDistance <= 6f) {
            checkDistance = "middle";
        }
        if(6f < playerDistance && playerDistance <= 9f) {
            checkDistance = "long";
        }
        if(9f < playerDistance) {
            checkDistance = "out";
        }
        return checkDistance;
    }        
    
    public Vector3 PlayerPosition {
        get {
            return playerPosition;
        }
        set {
            playerPosition = value;
        }
    }
    
    public Vector3 PlayerPosition2 {
        get {
            return playerPosition2;
        }
        set {
            playerPosition2 = value;
        }
    }
    
    public float PlayerDistance {
        get {
            return playerDistance;
        }
        set {
            // Negative values are ignored, and Update overwrites this field every frame.
            if(value >= 0f) {
                playerDistance = value;
            }
        }
    }
}

/*
 * Places both combatants in Awake, before any Start runs. For each side it finds a root object,
 * switches on the child named after that side's monster and moves the root to its start point.
 */
using UnityEngine;

public class BattleSetMonster : MonoBehaviour {
    [SerializeField] MyMonster MM;
    [SerializeField] EnemyMonster EM;
    [SerializeField] GameObject player;
    [SerializeField] GameObject player2;
    [SerializeField] BattleCamera BC;
    /// <summary>
    /// The two start points differ only in x, which puts the monsters 10 units apart.
    /// </summary>
    [SerializeField] Vector3 playerPosition = new Vector3(250, 0.7f, 250);
    [SerializeField] Vector3 playerPosition2 = new Vector3(260, 0.7f, 250);

    void Awake() {
        MM = gameObject.GetComponent<MyMonster>();
        EM = gameObject.GetComponent<EnemyMonster>();

        SetMonster();
        SetMonster2();
    }

    void Start() {

    }

    void Update() {

    }

    public GameObject Player {
        get {
            return player;
        }
        set {
            player = value;
        }
    }

    public GameObject Player2 {
        get {
            return player2;
        }
        set {
            player2 = value;
        }
    }

    /// <summary>
    /// Transform.Find also reaches inactive children. It returns null if no child has the monster's
    /// name, and the next call would then throw.
    /// </summary>
    public void SetMonster() {
        player = GameObject.Find("Monster");
        player.transform.Find(MM.MonsterName).gameObject.SetActive(true);

        player.transform.position = playerPosition;
    }

    public void SetMonster2() {
        player2 = GameObject.Find("Monster2");
        player2.transform.Find(EM.MonsterName2).gameObject.SetActive(true);

        player2.transform.position = playerPosition2;
    }
}

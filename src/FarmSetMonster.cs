/*
 * Shows the saved monster's model on the farm: Start fetches MM from this GameObject, and
 * SetMonster activates the child of the Monster object named by MM.MonsterName.
 */
using UnityEngine;

public class FarmSetMonster : MonoBehaviour
{

    [SerializeField] MyMonster MM;


    /// <summary>自キャラ</summary>
    [SerializeField] GameObject player;
    public GameObject Player { get { return player; } set { player = value; } }

    // Use this for initialization
    void Start()
    {

        MM = gameObject.GetComponent<MyMonster>();
        SetMonster();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetMonster()
    {
        // Activation is skipped when the name is NONE or empty.
        if (MM.MonsterName != "NONE" && MM.MonsterName != string.Empty)
        {
            player = GameObject.Find("Monster");
            player.transform.Find(MM.MonsterName).gameObject.SetActive(true);
        }
    }

}

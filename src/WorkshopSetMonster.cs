/*
 * Shows the current monster in the workshop by activating the child of the scene object "Monster"
 * whose name equals MM.MonsterName. Start calls SetMonster, so the monster appears when the scene
 * loads. SaveMonster and LoadMonster each run a coroutine that fades the screen out through
 * SceneTransition, changes the monster while the screen is covered, and fades back in. Hiding the
 * monster also sets its name to "NONE" and stores that under the key MONSTER_NAME.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class WorkshopSetMonster : MonoBehaviour
{
    public enum MonsterStatus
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
        STRESS,
    }

    [SerializeField]
    private MyMonster MM = default;
    [SerializeField]
    private SceneTransition ST = default;
    [SerializeField]
    private GameObject player = default;


    // Start is called before the first frame update
    void Start()
    {
        MM = gameObject.GetComponent<MyMonster>();
        ST = GetComponent<SceneTransition>();

        SetMonster();

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetMonster()
    {
        // "NONE" marks no monster, so nothing is activated. Any other name must exactly match a
        // child of "Monster", or Find returns null.
        if (MM.MonsterName != "NONE")
        {
            player = GameObject.Find("Monster");
            player.transform.Find(MM.MonsterName).gameObject.SetActive(true);
        }
    }

    //モンスターを非表示
    public void DeactivateMonster()
    {
        // Must run before the name becomes "NONE", because the name is what finds the object to
        // hide.
        player = GameObject.Find("Monster");
        // Must run before the name becomes "NONE", because the name is what finds the object to
        // hide; "NONE" means nothing is shown, so nothing is hidden.
        if (MM.MonsterName != "NONE")
        {
            player.transform.Find(MM.MonsterName).gameObject.SetActive(false);
        }
        MM.MonsterName = "NONE";
        // Stored under the bare key "MONSTER_NAME", separate from the digit-suffixed slot keys
        // that SaveMonster writes.
        PlayerPrefs.SetString(MonsterStatus.MONSTER_NAME.ToString(), MM.MonsterName);
    }

    //モンスター保存コルーチン
    public void SaveMonster()
    {
        // Started by name, so this string must match the coroutine method's name exactly.
        StartCoroutine("SaveFadeOutFadeIn");
    }

    //モンスター保存時のフェードイン、フェードアウトコルーチン
    private IEnumerator SaveFadeOutFadeIn()
    {
        ST.OnFadeOut2();
        // Waits for alpha above 1.0 and then one more frame, so the monster is hidden behind a
        // fully covered screen.
        yield return new WaitUntil(() => ST.GetAlpha() > 1.0f);
        yield return null;
        DeactivateMonster();
        ST.OnFadeIn();
        // The coroutine ends once the fade-in brings alpha to 0 or below.
        yield return new WaitUntil(() => ST.GetAlpha() <= 0.0f);

    }

    //モンスター読み込みコルーチン
    public void LoadMonster()
    {
        StartCoroutine("LoadFadeOutFadeIn");
    }

    //モンスター読み込み時のフェードイン、フェードアウトコルーチン
    private IEnumerator LoadFadeOutFadeIn()
    {
        ST.OnFadeOut2();
        yield return new WaitUntil(() => ST.GetAlpha() > 1.0f);
        yield return null;
        // Reads MM.MonsterName at this point, so whatever name is set before the fade completes
        // decides which monster appears.
        SetMonster();
        ST.OnFadeIn();
        yield return new WaitUntil(() => ST.GetAlpha() <= 0.0f);
    }

    public GameObject Player { get => player; set => player = value; }
}

/*
 * Plays the staged animation for the training chosen elsewhere, then hands the outcome to
 * Training. Start reads the choice from the PlayerPrefs key trainingMenu, enables the animated
 * child named after the monster and starts TrainingCoroutine. The coroutine rolls for success from
 * a random number and the monster's age. It moves the Monster object and fires animator triggers
 * and camera switches on timed waits. Then it calls the matching Training method or FaildTrain,
 * waits for a left click and calls SceneTransition.Farm.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class TrainingAnimation : MonoBehaviour
{
    /// <summary>ステータスリスト</summary>
    private enum MonsterStatus
    {
        /// <summary>名前</summary>
        MONSTER_NAME,
        /// <summary>愛称</summary>
        NICKNAME,
        /// <summary>ライフ</summary>
        LIFE,
        /// <summary>ちから</summary>
        POWER,
        /// <summary>かしこさ</summary>
        WISDOM,
        /// <summary>命中</summary>
        HIT,
        /// <summary>回避</summary>
        AVOIDANCE,
        /// <summary>丈夫さ</summary>
        ROBUSTNESS,
        /// <summary>週</summary>
        AGE,
        /// <summary>現在の歳</summary>
        TRUE_AGE,
        /// <summary>移動速度</summary>
        MOVE_SPEED,
        /// <summary>行動力</summary>
        AP_SPEED,
        /// <summary>寿命</summary>
        LIFESPAN,
        /// <summary>疲労度</summary>
        FATIGUE,
        /// <summary>ストレス度</summary>
        STRESS,
    }

    [SerializeField] MyMonster MM;      // 自身のステータスを保管しているモンスター
    [SerializeField] Training T;
    [SerializeField] SceneTransition ST;
    /// <summary>
    /// Name of a MonsterStatus member read from PlayerPrefs in Start, which TrainingCoroutine
    /// parses to pick the scene.
    /// </summary>
    [SerializeField] string trainingMenu;  // 現在のトレーニング
    [SerializeField] string checkMonsterName;    // 現在のモンスター
    /// <summary>
    /// Animator on the Monster object itself, which drives the training triggers such as
    /// TrainingLife.
    /// </summary>
    [SerializeField] Animator anim;         // プレイヤーのアニメーター
    /// <summary>
    /// Animator on the child named after the monster, which receives the GLAD or KO reaction.
    /// </summary>
    [SerializeField] Animator mAnim;        // モンスターのアニメーター
    [SerializeField] GameObject player;
    /// <summary>
    /// Result of the success roll, shown in the inspector. A value of 90 or less counts as success.
    /// </summary>
    [SerializeField] int random;            // 乱数
    /// <summary>
    /// Parent object found by the name Camera. Its children Main Camera and Camera2 to Camera4 are
    /// switched on and off during the scenes.
    /// </summary>
    [SerializeField] GameObject mainCamera;

    /// <summary>
    /// インスタンスの初期化
    /// </summary>
    private void Awake()
    {
    }

    private void Start()
    {
        MM = gameObject.GetComponent<MyMonster>();
        T = GetComponent<Training>();
        ST = GetComponent<SceneTransition>();

        // The name must be stored before SetAnimation, which looks up the child of that name.
        checkMonsterName = MM.MonsterName;

        SetAnimation();

        trainingMenu = PlayerPrefs.GetString("trainingMenu");
        mainCamera = GameObject.Find("Camera");

        // The coroutine is started by its string name, so renaming TrainingCoroutine breaks this
        // call without a compile-time error.
        StartCoroutine("TrainingCoroutine");
    }

    private void Update()
    {

    }

    /// <summary>
    /// トレーニングして時間経過
    /// </summary>
    /// <param name="train">
    /// トレーニングの種類
    /// </param>
    public void Animation(string train)
    {
        // Only LIFE and AVOIDANCE call into Training here. The other stats parse but do nothing,
        // and an unknown name makes Enum.Parse throw.
        switch ((MonsterStatus)Enum.Parse(typeof(MonsterStatus), train))
        {
            case MonsterStatus.LIFE:
                T.LifeTraining();
                break;
            case MonsterStatus.POWER:
                break;
            case MonsterStatus.WISDOM:
                break;
            case MonsterStatus.HIT:
                break;
            case MonsterStatus.AVOIDANCE:
                T.AvoidanceTraining();
                break;
            case MonsterStatus.ROBUSTNESS:
                break;
        }
    }

    /// <summary>
    /// モンスターごとのアニメーターを指定
    /// </summary>
    public void SetAnimation()
    {
        // Both lookups go by name. GameObject.Find returns only an active object called Monster,
        // and transform.Find searches its direct children for checkMonsterName, so a missing child
        // fails at gameObject.
        player = GameObject.Find("Monster");
        anim = player.GetComponent<Animator>();
        player.transform.Find(checkMonsterName).gameObject.SetActive(true);
        mAnim = player.transform.Find(checkMonsterName).GetComponent<Animator>();
    }

    private IEnumerator TrainingCoroutine()
    {
        // Age is capped at 48 before use, so the age penalty is (int)(age / 48 × 8), which runs
        // from 0 to 8.
        int ageForRandom = MM.Age;
        if (ageForRandom >= 48) { ageForRandom = 48; }
        // Range(0, 100) with ints yields 0 to 99, and success needs random <= 90. At Age 0 rolls 0
        // to 90 succeed, 91 of 100. At Age 24 the penalty is 4, so rolls up to 94 succeed. At Age
        // 48 or more the penalty is 8, and 99 of 100 succeed.
        random = UnityEngine.Random.Range(0, 100) - (int)((ageForRandom / 48.0f * 8));
        // trainingMenu must name a MonsterStatus member. An empty or unknown value makes
        // Enum.Parse throw, and the coroutine stops before any scene plays.
        switch ((MonsterStatus)Enum.Parse(typeof(MonsterStatus), trainingMenu))
        {
            case MonsterStatus.LIFE:
                // The Monster object is moved to a fixed point for each scene. LIFE and HIT use
                // height 0.9, the others 1.8.
                player.transform.position = new Vector3(250, 0.9f, 250);
                if (random <= 90)
                {
                    anim.SetTrigger("TrainingLife");
                    yield return new WaitForSeconds(5f);
                    mAnim.SetTrigger("GLAD");
                    yield return new WaitForSeconds(2f);
                    // Success and failure share the same animation and waits, and differ only in
                    // the reaction trigger and the Training call.
                    T.LifeTraining();
                }
                else
                {
                    anim.SetTrigger("TrainingLife");
                    yield return new WaitForSeconds(5f);
                    mAnim.SetTrigger("KO");
                    yield return new WaitForSeconds(2f);
                    T.FaildTrain();
                }
                break;
            case MonsterStatus.POWER:
                // POWER drives an animator found by the name Pickaxe_LOD1 rather than anim. Its
                // failure branch triggers KO and calls FaildTrain with no wait in between.
                GameObject.Find("Pickaxe_LOD1").GetComponent<Animator>().SetTrigger("TrainingPower");
                player.transform.position = new Vector3(250, 1.8f, 250);
                if (random <= 90)
                {
                    yield return new WaitForSeconds(4f);
                    T.PowerTraining();
                }
                else
                {
                    yield return new WaitForSeconds(4f);
                    mAnim.SetTrigger("KO");
                    T.FaildTrain();
                }
                break;
            case MonsterStatus.WISDOM:
                player.transform.position = new Vector3(250, 1.8f, 250);
                if (random <= 90)
                {
                    yield return new WaitForSeconds(4f);
                    mAnim.SetTrigger("GLAD");
                    yield return new WaitForSeconds(2f);
                    T.WisdomTraining();
                }
                else
                {
                    yield return new WaitForSeconds(4f);
                    mAnim.SetTrigger("KO");
                    yield return new WaitForSeconds(2f);
                    T.FaildTrain();
                }
                break;
            case MonsterStatus.HIT:
                player.transform.position = new Vector3(250, 0.9f, 250);
                if (random <= 90)
                {
                    // HIT waits 2 seconds before the player trigger, so this scene runs 9 seconds
                    // before the Training call.
                    yield return new WaitForSeconds(2f);
                    anim.SetTrigger("TrainingHit");
                    yield return new WaitForSeconds(5f);
                    mAnim.SetTrigger("GLAD");
                    yield return new WaitForSeconds(2f);
                    T.HitTraining();
                }
                else
                {
                    yield return new WaitForSeconds(2f);
                    anim.SetTrigger("TrainingHit");
                    yield return new WaitForSeconds(5f);
                    mAnim.SetTrigger("KO");
                    yield return new WaitForSeconds(2f);
                    T.FaildTrain();
                }
                break;
            case MonsterStatus.AVOIDANCE:
                player.transform.position = new Vector3(250, 1.8f, 250);
                if (random <= 90)
                {
                    anim.SetTrigger("TrainingAvoidance");
                    yield return new WaitForSeconds(1.5f);
                    // Each camera switch enables the next camera before disabling the current one,
                    // and Camera3 is left active when this branch ends.
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(true);
                    mainCamera.transform.Find("Main Camera").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1.8f);
                    mainCamera.transform.Find("Camera3").gameObject.SetActive(true);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1.8f);
                    mAnim.SetTrigger("GLAD");
                    yield return new WaitForSeconds(2f);
                    T.AvoidanceTraining();
                }
                else
                {
                    anim.SetTrigger("TrainingAvoidance");
                    yield return new WaitForSeconds(1.5f);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(true);
                    mainCamera.transform.Find("Main Camera").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1.8f);
                    mainCamera.transform.Find("Camera3").gameObject.SetActive(true);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1.8f);
                    mAnim.SetTrigger("KO");
                    yield return new WaitForSeconds(2f);
                    T.FaildTrain();
                }
                break;
            case MonsterStatus.ROBUSTNESS:
                player.transform.position = new Vector3(250, 1.8f, 250);
                if (random <= 90)
                {
                    yield return new WaitForSeconds(2f);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(true);
                    mainCamera.transform.Find("Main Camera").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1f);
                    anim.SetTrigger("TrainingRobustness");
                    yield return new WaitForSeconds(1f);
                    // This camera is found at a fixed path under the Monster object, not through
                    // checkMonsterName.
                    player.transform.Find("BITCOIN/Camera").gameObject.SetActive(true);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1f);
                    mainCamera.transform.Find("Camera3").gameObject.SetActive(true);
                    player.transform.Find("BITCOIN/Camera").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1f);
                    // Camera4 stays on after this branch, and Main Camera is not turned back on.
                    mainCamera.transform.Find("Camera4").gameObject.SetActive(true);
                    mainCamera.transform.Find("Camera3").gameObject.SetActive(false);
                    yield return new WaitForSeconds(2f);
                    mAnim.SetTrigger("GLAD");
                    yield return new WaitForSeconds(2f);
                    T.RobustnessTraining();
                }
                else
                {
                    yield return new WaitForSeconds(2f);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(true);
                    mainCamera.transform.Find("Main Camera").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1f);
                    anim.SetTrigger("TrainingRobustness");
                    yield return new WaitForSeconds(1f);
                    player.transform.Find("BITCOIN/Camera").gameObject.SetActive(true);
                    mainCamera.transform.Find("Camera2").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1f);
                    mainCamera.transform.Find("Camera3").gameObject.SetActive(true);
                    player.transform.Find("BITCOIN/Camera").gameObject.SetActive(false);
                    yield return new WaitForSeconds(1f);
                    mainCamera.transform.Find("Camera4").gameObject.SetActive(true);
                    mainCamera.transform.Find("Camera3").gameObject.SetActive(false);
                    yield return new WaitForSeconds(2f);
                    mAnim.SetTrigger("KO");
                    yield return new WaitForSeconds(2f);
                    T.FaildTrain();
                }
                break;
        }
        // After the Training call has run, the coroutine holds until a left mouse click. It then
        // waits one more frame and only then calls SceneTransition.Farm.
        yield return new WaitUntil(() => Input.GetMouseButtonDown(0));
        yield return null;
        ST.Farm();
    }
}

/*
 * Handles a rest during training. TrainingRest starts the TrainingRestIE coroutine, which switches
 * the farm music to the rest track unless a saved flag blocks it. The coroutine reloads MyMonster
 * from PlayerPrefs and copies fatigue, stress and both ages. It lowers fatigue and stress, ages
 * the monster by one and saves the results. It then advances the date and changes scene through
 * sibling components.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rest : MonoBehaviour
{
    //変数を格納するオブジェクト

    //変数のあるスクリプト
    [SerializeField] private SceneTransition ST;//シーン推移
    [SerializeField] private MyMonster MM;//モンスターのステータス
    [SerializeField] private Date D; //日数
    [SerializeField] private Training T; //トレーニング
    [SerializeField] private FarmAudio FA; //BGM＆SE

    //ステータス
    [SerializeField] private int fatigue;//モンスターの疲労
    [SerializeField] private int stress;//モンスターのストレス
    [SerializeField] private int age;//モンスターの年齢
    [SerializeField] private int trueAge; //モンスターの真の年齢



    //モンスターのステータス
    private enum MonsterStatus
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

       //スタンダートのステータス
       LIFESPAN, //寿命
       FATIGUE, //疲労
       STRESS, //ストレス
    }

    // Start is called before the first frame update
    void Start()
    {
        //オブジェクトからスクリプトをソンする処理
        FA = GetComponent<FarmAudio>();
        ST = GetComponent<SceneTransition>();
        D = gameObject.GetComponent<Date>();
        T = gameObject.GetComponent<Training>();
        // All five components come from this GameObject, and GetStatus reads MM right away, so
        // MyMonster must be on the same object.
        MM = gameObject.GetComponent<MyMonster>();

        //ステータスの取得
        GetStatus();

    }



    // Update is called once per frame
    void Update()
    {

    }

    //ステータスの取得
    public void GetStatus()
    {
        fatigue = MM.Fatigue;
        stress = MM.Stress;
        age = MM.Age;
        trueAge = MM.TrueAge;
    }


    //トレーニング中の休憩
    //疲労とストレスを減らし、過ごした時間だけ年齢を加算する
    public void TrainingRest()
    {
        // StartCoroutine with a string looks the method up by name, so renaming TrainingRestIE
        // makes this fail at run time.
        StartCoroutine("TrainingRestIE");
    }


    //サウンドを止めたい時に、テストリストに追加してください
    //同じサウンドのストップ＆プレイで、サウンドオーバーレイさせないのが狙いなのです
    //※メインファーム（FarmScene）のサウンドは、管轄外
    IEnumerator TrainingRestIE()
    {
        // The music changes only when the value under this key is not the string true. A missing
        // key reads as empty, so the music still changes.
        if (PlayerPrefs.GetString("FIA_Escape") != "true")
        {
        FA.StopFarmBGM(FarmAudio.FarmBGM_List.FARM_STANDARD);
        FA.PlayFarmBGM(FarmAudio.FarmBGM_List.REST);
        }

        //ステータスの取得
        MM.GetStatus();
        // MM.GetStatus must run first so these copies reflect PlayerPrefs rather than the values
        // MyMonster loaded in Awake.
        GetStatus();
        
        //疲労が０以上なら
        if (fatigue >= 0)
        {
            //疲労を40回復
            fatigue -= 40;

            //ストレスを5回復
            stress -= 5;

            //加齢
            age++;
            trueAge++;

            // Runs after the local values change but before any of them are written to
            // PlayerPrefs.
            T.Condition();

            //ステータスの保存
            PlayerPrefs.SetInt (MonsterStatus.FATIGUE.ToString(), fatigue);
            PlayerPrefs.SetInt (MonsterStatus.STRESS.ToString(), stress);
            PlayerPrefs.SetInt (MonsterStatus.AGE.ToString(), age);
            PlayerPrefs.SetInt (MonsterStatus.TRUE_AGE.ToString(), trueAge);

           // Values are saved before clamping, then clamped and saved again. Fatigue 25 becomes
           // -15, is stored, then is set to 0 and stored again; stress 3 becomes -2 and then 0 the
           // same way.
           if (fatigue < 0)
           {
               //0以下になったら、値をリセット
               fatigue = 0;
               PlayerPrefs.SetInt (MonsterStatus.FATIGUE.ToString(), fatigue);
           }

           if (stress < 0)
           {
               //0以下になったら、値をリセット
               stress = 0;
               PlayerPrefs.SetInt (MonsterStatus.STRESS.ToString(), stress);
           }

        }

        //時間経過
            //1週分時間を進める
            D.TrainingAddDate();
            // These run even when fatigue was negative and no recovery happened. The ten-second
            // wait is the last step, and nothing follows it.
            ST.Farm();

        //10秒待つ
        yield return new WaitForSeconds(10);
    }
}

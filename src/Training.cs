/*
 * Applies one training session to the monster held in MyMonster and saves the result to
 * PlayerPrefs. A button method or TrainingAnimation picks a stat. MonsterTraining then computes an
 * age curve for the monster, and Train adds a gain to that stat and shows it through Message.Talk.
 * A session ends either in Train or in FaildTrain, and both then run FatigueStressAge, Condition
 * and Date.TrainingAddDate in that order, so fatigue and stress rise before they become extra
 * aging. Stat, age, fatigue and stress values are saved under keys made from the MonsterStatus
 * member names.
 */
using UnityEngine;
using System;

public class Training : MonoBehaviour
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

    /// <summary>選ばれたキャラクター一覧</summary>
    public enum Character
    {
        /// <summary>
        /// Message.Talk receives these as strings through ToString, so a renamed member sends a
        /// different name.
        /// </summary>
        FIA,
        KAREN,
    }

    /// <summary>FIAの表情一覧</summary>
    public enum FIA_Face
    {
        /// <summary>
        /// Faces are cast to int for Message.Talk, so each value is its position: NATURAL is 0 and
        /// SAD is 3. Reordering members changes what is sent.
        /// </summary>
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY,
    }

    /// <summary>KARENの表情一覧</summary>
    public enum KAREN_Face
    {
        /// <summary>
        /// SMILE2 sits at 2, so WELL, SAD and ANGRY here are one higher than in FIA_Face.
        /// </summary>
        NATURAL,
        SMILE,
        SMILE2,
        WELL,
        SAD,
        ANGRY,
    }

    [SerializeField] MyMonster MM;      // 自身のステータスを保管しているモンスター
    [SerializeField] Date D;
    /// <summary>
    /// Age curve set by MonsterTraining. It is 1 at TrueAge 120 and falls toward 0 further away,
    /// and Train uses it to scale the stat aptitude.
    /// </summary>
    [SerializeField] float gC;          // ガウス係数
    [SerializeField] int lifeGC;        // 増加するガウス係数
    [SerializeField] int powerGC;       // 増加するガウス係数
    [SerializeField] int wisdomGC;      // 増加するガウス係数
    [SerializeField] int hitGC;         // 増加するガウス係数
    [SerializeField] int avoidanceGC;   // 増加するガウス係数
    [SerializeField] int robustnessGC;  // 増加するガウス係数
    /// <summary>
    /// Flat amount added to each gain. It is 6 at TrueAge 120 and smaller on both sides, for
    /// example 5.5 at TrueAge 20.
    /// </summary>
    [SerializeField] float correction;  // 年齢による補正
    [SerializeField] int condition;     // 状態
    [SerializeField] Message M;
    [SerializeField] SceneTransition ST;

    /// <summary>
    /// インスタンスの初期化
    /// </summary>
    private void Start()
    {
        // Every reference comes from components on this same GameObject, so Message, MyMonster,
        // Date and SceneTransition must sit beside Training or later calls fail.
        M = GetComponent<Message>();
        MM = gameObject.GetComponent<MyMonster>();
        D = gameObject.GetComponent<Date>();
        ST = GetComponent<SceneTransition>();
    }

    private void Update()
    {

    }

    /// <summary>
    /// ボタンの関数でトレーニングを選択
    /// </summary>
    public void LifeTraining()
    {
        // Each button method passes the monster's current name and the enum member name as a
        // string, and Train parses that string back into MonsterStatus.
        MonsterTraining(MM.MonsterName, MonsterStatus.LIFE.ToString());
    }

    public void PowerTraining()
    {
        MonsterTraining(MM.MonsterName, MonsterStatus.POWER.ToString());
    }

    public void WisdomTraining()
    {
        MonsterTraining(MM.MonsterName, MonsterStatus.WISDOM.ToString());
    }

    public void HitTraining()
    {
        MonsterTraining(MM.MonsterName, MonsterStatus.HIT.ToString());
    }

    public void AvoidanceTraining()
    {
        MonsterTraining(MM.MonsterName, MonsterStatus.AVOIDANCE.ToString());
    }

    public void RobustnessTraining()
    {
        MonsterTraining(MM.MonsterName, MonsterStatus.ROBUSTNESS.ToString());
    }

    /// <summary>
    /// モンスターごとのガウス係数、 年齢による補正を決める
    /// </summary>
    /// <param name="monsterName">
    /// モンスターの名前
    /// </param>
    /// <param name="train">
    /// トレーニングの種類
    /// </param>
    public void MonsterTraining(string monsterName, string train)
    {
        // MM.MonsterName chooses the curve. A name with no case leaves gC and correction unchanged
        // and skips Train, so there is no stat gain, no aging and no date advance.
        switch (MM.MonsterName)
        {
            case "BITCOIN":
                // Worked values: at TrueAge 100, (100-120)^2 = 400, so gC = exp(-0.2) ≈ 0.82 and
                // correction = 6 - 0.02 = 5.98. At TrueAge 20 the square is 10000, so gC = exp(-5)
                // ≈ 0.007 and correction is 5.5. Both cases set the same formulas.
                gC = Mathf.Exp(-0.0005F * Mathf.Pow(MM.TrueAge - 120, 2));
                correction = -0.00005F * Mathf.Pow(MM.TrueAge - 120, 2) + 6;
                Train(train);
                break;
            case "RIPPLE":
                gC = Mathf.Exp(-0.0005F * Mathf.Pow(MM.TrueAge - 120, 2));
                correction = -0.00005F * Mathf.Pow(MM.TrueAge - 120, 2) + 6;
                Train(train);
                break;
        }
    }

    /// <summary>
    /// トレーニングした種類によって、 場面を分岐
    /// </summary>
    public void Train(string train)
    {
        // Enum.Parse throws for a string that names no MonsterStatus member. A member without a
        // case here, such as AGE, changes no stat but still runs the aging steps below.
        switch ((MonsterStatus)Enum.Parse(typeof(MonsterStatus), train))
        {
            case MonsterStatus.LIFE:
                // Gain = aptitude × gC + correction, truncated toward zero by the int cast. With
                // aptitude 10 at TrueAge 120 it is 10 × 1 + 6 = 16. At TrueAge 20 the same
                // aptitude gives 0.07 + 5.5, so 5.
                lifeGC = (int)(MM.LifeGCAptitude * gC + correction);
                MM.Life += lifeGC;
                // The old value shown is read from PlayerPrefs before the SetInt below. It is
                // therefore the last saved value, 0 if the key was never set, and not necessarily
                // MM's value before the gain.
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "ライフが" + lifeGC + "上昇したよ\n" + PlayerPrefs.GetInt(MonsterStatus.LIFE.ToString()) + " → " + MM.Life);
                PlayerPrefs.SetInt(MonsterStatus.LIFE.ToString(), MM.Life);
                break;
            case MonsterStatus.POWER:
                powerGC = (int)(MM.PowerGCAptitude * gC + correction);
                MM.Power += powerGC;
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "ちからが" + powerGC + "上昇したよ\n" + PlayerPrefs.GetInt(MonsterStatus.POWER.ToString()) + " → " + MM.Power);
                PlayerPrefs.SetInt(MonsterStatus.POWER.ToString(), MM.Power);
                break;
            case MonsterStatus.WISDOM:
                wisdomGC = (int)(MM.WisdomGCAptitude * gC + correction);
                MM.Wisdom += wisdomGC;
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "かしこさが" + wisdomGC + "上昇したよ\n" + PlayerPrefs.GetInt(MonsterStatus.WISDOM.ToString()) + " → " + MM.Wisdom);
                PlayerPrefs.SetInt(MonsterStatus.WISDOM.ToString(), MM.Wisdom);
                break;
            case MonsterStatus.HIT:
                hitGC = (int)(MM.HitGCAptitude * gC + correction);
                MM.Hit += hitGC;
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "命中が" + hitGC + "上昇したよ\n" + PlayerPrefs.GetInt(MonsterStatus.HIT.ToString()) + " → " + MM.Hit);
                PlayerPrefs.SetInt(MonsterStatus.HIT.ToString(), MM.Hit);
                break;
            case MonsterStatus.AVOIDANCE:
                avoidanceGC = (int)(MM.AvoidanceGCAptitude * gC + correction);
                MM.Avoidance += avoidanceGC;
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "回避が" + avoidanceGC + "上昇したよ\n" + PlayerPrefs.GetInt(MonsterStatus.AVOIDANCE.ToString()) + " → " + MM.Avoidance);
                PlayerPrefs.SetInt(MonsterStatus.AVOIDANCE.ToString(), MM.Avoidance);
                break;
            case MonsterStatus.ROBUSTNESS:
                robustnessGC = (int)(MM.RobustnessGCAptitude * gC + correction);
                MM.Robustness += robustnessGC;
                M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "丈夫さが" + robustnessGC + "上昇したよ\n" + PlayerPrefs.GetInt(MonsterStatus.ROBUSTNESS.ToString()) + " → " + MM.Robustness);
                PlayerPrefs.SetInt(MonsterStatus.ROBUSTNESS.ToString(), MM.Robustness);
                break;
        }
        // Order matters here. FatigueStressAge raises fatigue and stress first, Condition then
        // turns them into extra TrueAge, and the date advances only after both.
        FatigueStressAge();
        Condition();
        D.TrainingAddDate();
    }

    /// <summary>
    /// トレーニング失敗時、 場面を分岐
    /// </summary>
    public void FaildTrain()
    {
        // A failed session shows the SAD face and skips the stat gain, but it still ages the
        // monster and advances the date exactly as Train does.
        M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "失敗したみたいだね");
        FatigueStressAge();
        Condition();
        D.TrainingAddDate();
    }

    /// <summary>
    /// 疲労度、 ストレス度、 実際の年齢 + 週 の処理
    /// </summary>
    public void FatigueStressAge()
    {
        // Weeks advance while TrueAge has not passed Lifespan. Once it passes, Age and TrueAge
        // stop moving here, but Condition can still add to TrueAge.
        if (MM.TrueAge <= MM.Lifespan)
        {
            MM.Age += 1;
            MM.TrueAge += 1;
            PlayerPrefs.SetInt(MonsterStatus.AGE.ToString(), MM.Age);
            PlayerPrefs.SetInt(MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);

            // When TrueAge reaches Lifespan, both counters step once more, past it, and a death
            // message is logged.
            if (MM.TrueAge - MM.Lifespan >= 0)
            {
                MM.Age += 1;
                MM.TrueAge += 1;
                Debug.Log(PlayerPrefs.GetString(MonsterStatus.NICKNAME.ToString()) + "は死にました" + MM.Age + "週");
                PlayerPrefs.SetInt(MonsterStatus.AGE.ToString(), MM.Age);
                PlayerPrefs.SetInt(MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);
            }
        }
        // Fatigue grows by 10 only while below 100, so it can overshoot: 95 becomes 105, and the
        // next call clamps it back to 100.
        if (MM.Fatigue >= 100)
        {
            MM.Fatigue = 100;
            PlayerPrefs.SetInt(MonsterStatus.FATIGUE.ToString(), MM.Fatigue);
        }
        else if (MM.Fatigue < 100)
        {
            MM.Fatigue += 10;
            PlayerPrefs.SetInt(MonsterStatus.FATIGUE.ToString(), MM.Fatigue);
        }
        // Stress works the same way with steps of 5: 98 becomes 103, then 100 on the next call.
        if (MM.Stress >= 100)
        {
            MM.Stress = 100;
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
        }
        else if (MM.Stress < 100)
        {
            MM.Stress += 5;
            PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
        }
    }

    /// <summary>
    /// 状態によって加算する年齢を加算する
    /// </summary>
    public void Condition()
    {
        // Stress counts double. With both capped at 100 the value is 300; briefly exceeding the
        // caps (105 + 2×103 = 311) falls in the last band.
        condition = MM.Fatigue + MM.Stress * 2;

        // Below 70 no extra aging happens. Each band is 35 wide, except 245–270, which is 25 wide,
        // and the last band has no top.
        if (condition >= 70 && condition < 105)
        {
            MM.TrueAge += 1;
        }
        else if (condition >= 105 && condition < 140)
        {
            MM.TrueAge += 2;
        }
        else if (condition >= 140 && condition < 175)
        {
            MM.TrueAge += 3;
        }
        else if (condition >= 175 && condition < 210)
        {
            MM.TrueAge += 4;
        }
        else if (condition >= 210 && condition < 245)
        {
            MM.TrueAge += 5;
        }
        else if (condition >= 245 && condition < 270)
        {
            MM.TrueAge += 6;
        }
        else if (condition >= 270)
        {
            MM.TrueAge += 7;
        }
        // TrueAge is saved even when no band applied.
        PlayerPrefs.SetInt(MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);
    }
}

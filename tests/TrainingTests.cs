/*
 * Checks the six trainings: the stat gain, the step of week and age, the return to the Farm, and
 * death when age reaches the lifespan. The expected gain is derived from the stored aptitude pref
 * and TRUE_AGE. The last test starts TrainingPower directly and calls the training method alone,
 * isolating the gain formula from the scene flow.
 */
using UnityEngine;
using Xunit;

public class TrainingTests : GameTest
{
    [Theory]
    [InlineData("Life", "LIFE", "ライフ")]
    [InlineData("Power", "POWER", "ちから")]
    [InlineData("Wisdom", "WISDOM", "かしこさ")]
    [InlineData("Hit", "HIT", "命中")]
    [InlineData("Avoidance", "AVOIDANCE", "回避")]
    [InlineData("Robustness", "ROBUSTNESS", "丈夫さ")]
    public void TrainingRaisesTheStatAdvancesTheWeekAndReturnsToTheFarm(string training, string stat, string label)
    {
        NewMonster();
        PlayerPrefs.SetInt("TRUE_AGE", 120); // the peak age: the gain is the aptitude + 6
        // The stat and the aptitude are read before training; e.g. an aptitude of 10 gives an
        // expected gain of 16.
        int old = PlayerPrefs.GetInt(stat), gain = PlayerPrefs.GetInt(stat + "_GC_APTITUDE") + 6;
        Run("load Farm", "frames 50", "click 5", "call Go" + training + "Training", "frames 700");
        Assert.Equal("Training" + training, Game.Scene);
        Assert.Equal(label + "が" + gain + "上昇したよ\n" + old + " → " + (old + gain), TextAt("Canvas/MessageBox/CharaMessageBox/Text"));
        // From a new game, training leaves FATIGUE at 10 and STRESS at 5, moves to week 2 and adds
        // one to TRUE_AGE.
        Assert.Equal((old + gain, 10, 5, 2, 121), (PlayerPrefs.GetInt(stat), PlayerPrefs.GetInt("FATIGUE"), PlayerPrefs.GetInt("STRESS"),
            PlayerPrefs.GetInt("DATE_WEEK"), PlayerPrefs.GetInt("TRUE_AGE")));
        Run("click", "frames 60");
        Assert.Equal("Farm", Game.Scene);
        // The Farm's Training button leads back to the last training scene.
        Run("click 5", "call Training", "frames 60");
        Assert.Equal("Training" + training, Game.Scene);
    }

    [Fact]
    public void AMonsterTrainedAtItsLifespanDiesOnTheFarm()
    {
        NewMonster();
        int lifespan = PlayerPrefs.GetInt("LIFESPAN");
        PlayerPrefs.SetInt("TRUE_AGE", lifespan);
        Run("load Farm", "frames 50", "click 5", "call GoPowerTraining", "frames 700", "click", "frames 60");
        // A week is added for the training and another by the time the Farm is back, so TRUE_AGE
        // ends two above the lifespan.
        Assert.Equal(lifespan + 2, PlayerPrefs.GetInt("TRUE_AGE"));
        Run("frames 5");
        Assert.Equal("Dead", Game.Scene);
    }

    [Theory]
    [InlineData(120, 10, 16)]
    [InlineData(60, 30, 10)]
    public void TheGainIsTheAptitudeTimesTheAgeCurvePlusTheCorrection(int trueAge, int aptitude, int gain)
    {
        PlayerPrefs.SetString("MONSTER_NAME", "BITCOIN");
        PlayerPrefs.SetString("trainingMenu", "POWER");
        PlayerPrefs.SetInt("TRUE_AGE", trueAge);
        PlayerPrefs.SetInt("POWER_GC_APTITUDE", aptitude);
        PlayerPrefs.SetInt("POWER", 100);
        Game.Start("TrainingPower");
        Run("call Training.PowerTraining");
        Assert.Equal(100 + gain, PlayerPrefs.GetInt("POWER"));
    }
}

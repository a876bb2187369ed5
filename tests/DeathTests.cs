/*
 * Drives a monster whose stored age is past its lifespan through death on the Farm, the Dead scene
 * and the funeral, then checks what each revival choice leaves in PlayerPrefs. DieAndMourn stores
 * the player, nickname, age and CHECK_REVIVAL values, loads the Farm and clicks until the Funeral
 * scene is reached. Each test then picks a path on the SNS panel and reads the scene and prefs
 * that follow. The CHECK_REVIVAL value passed in decides whether a revival is still offered.
 */
using UnityEngine;
using Xunit;

public class DeathTests : GameTest
{
    public DeathTests()
    {
        NewMonster();
    }

    /// <summary>The monster, past its lifespan (288), dies in the Farm: Dead, then the funeral talk.</summary>
    void DieAndMourn(string revival)
    {
        PlayerPrefs.SetString("PLAYER_NAME", "Taro");
        PlayerPrefs.SetString("NICKNAME", "Bit");
        PlayerPrefs.SetInt("TRUE_AGE", 289);
        PlayerPrefs.SetString("CHECK_REVIVAL", revival);
        Run("load Farm", "frames 3");
        Assert.Equal("Dead", Game.Scene);
        Run("frames 600");
        Assert.Contains("KO", GameObject.Find("Monster/BITCOIN").GetComponent<Animator>().Triggers);
        // The loop stops after 50 clicks, so dialogue that never reaches the funeral fails the
        // later asserts instead of hanging the test.
        for (int i = 0; i < 50 && Game.Scene != "Funeral"; i++) Run("click");
        // The revive panel opens only when KAREN's talk has ended.
        Assert.False(Active("Canvas/SNS"));
        Run("click 100", "frames 100");
    }

    [Fact]
    public void ADeadMonsterIsRevivedOnceByATweetThenLetGo()
    {
        DieAndMourn("false");
        Assert.Equal("Funeral", Game.Scene);
        Assert.True(Active("Canvas/SNS"));
        Run("call Tweet");
        Assert.False(Active("Canvas/SNS"));
        Run("frames 100");
        Assert.Contains("OpenURL: http://twitter.com/intent/tweet?text=", Log);
        // After the tweet the monster is back on the Farm with TRUE_AGE 281, eight below the 289
        // it died at, and CHECK_REVIVAL is marked "true".
        Assert.Equal(("Farm", 281, "true"), (Game.Scene, PlayerPrefs.GetInt("TRUE_AGE"), PlayerPrefs.GetString("CHECK_REVIVAL")));
        Assert.Contains("Bit！", TextAt("Canvas/MessageBox/CharaMessageBox/Text"));
        Run("click 20");
        Assert.Equal("true1", PlayerPrefs.GetString("CHECK_REVIVAL"));

        // With "true1" stored, no revival is offered, so the game goes to Town with the monster
        // and nickname both reset to "NONE".
        DieAndMourn("true1");
        Assert.Equal(("Town", "NONE", "NONE"), (Game.Scene, PlayerPrefs.GetString("MONSTER_NAME"), PlayerPrefs.GetString("NICKNAME")));
    }

    [Theory]
    [InlineData("GooglePlay", "Farm", "BITCOIN", 281)]
    [InlineData("Opinion", "Town", "NONE", 289)]
    public void TheSnsPanelRevivesOrLetsGo(string choice, string scene, string monster, int trueAge)
    {
        DieAndMourn("false");
        Run("call " + choice, "frames 100");
        // GooglePlay revives as the tweet does (age 281 on the Farm), while Opinion lets the
        // monster go and leaves the age at 289.
        Assert.Equal((scene, monster, trueAge), (Game.Scene, PlayerPrefs.GetString("MONSTER_NAME"), PlayerPrefs.GetInt("TRUE_AGE")));
    }
}

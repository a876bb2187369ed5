/*
 * Checks the host engine itself: the player loop advancing play time, GameObject lookup by path,
 * and that every registered scene loads and runs 300 frames with no error logged. One test adds a
 * temporary scene to Scenes.Table and removes it in finally, so the table is unchanged for the
 * tests that follow.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class EngineTests : GameTest
{
    [Fact]
    public void PlayTimeRunsThroughThePlayerLoopAndIsSaved()
    {
        Scenes.Table["PlayerOnly"] = () => Scenes.Objects("GameSystem", typeof(Player));
        try
        {
            PlayerPrefs.SetInt("PLAY_TIME_MIN", 59);
            PlayerPrefs.SetFloat("PLAY_TIME_SEC", 59.5f);
            // Starting from 59 min 59.5 s, 49 frames are enough to pass the remaining half second,
            // rolling over to 1 hour 0 minutes.
            Run("load PlayerOnly", "frames 49");
            var player = GameObject.Find("GameSystem").GetComponent<Player>();
            Assert.Equal((1, 0), (player.PlayTimeHour, player.PlayTimeMin));
            player.SavePlayTime();
            Assert.Equal(1, PlayerPrefs.GetInt("PLAY_TIME_HOUR"));
        }
        finally
        {
            Scenes.Table.Remove("PlayerOnly");
        }
    }

    [Fact]
    public void FindByPathMakesMissingObjectsOnceAndSkipsInactiveOnes()
    {
        Run("load Town");
        // Finding a missing path creates the object; a lookup through the parent transform returns
        // that same object, not a second copy.
        var made = GameObject.Find("Canvas/Panel/Button");
        Assert.Same(made, GameObject.Find("Canvas").transform.Find("Panel/Button").gameObject);
        made.SetActive(false);
        // Once inactive, the object is no longer found by GameObject.Find, yet Transform.Find
        // still reaches it.
        Assert.Null(GameObject.Find("Canvas/Panel/Button"));
        Assert.Same(made, GameObject.Find("Canvas").transform.Find("Panel/Button").gameObject);
    }

    [Fact]
    public void EverySceneLoadsAndRunsFramesWithoutAnException()
    {
        // A game that has named its BITCOIN and entered an E-rank tournament.
        NewMonster();
        Run("load Farm", "call Official_E_Rank", "call E_Rank_Status");
        foreach (var scene in Scenes.Table.Keys.ToList())
        {
            // "TrainingPower" becomes "POWER": the name after its first eight letters, uppercased,
            // so each training scene has its menu pref set before it loads.
            if (scene.StartsWith("Training")) PlayerPrefs.SetString("trainingMenu", scene.Substring(8).ToUpper());
            Run("load " + scene, "frames 300");
        }
        Assert.True(Engine.Errors.Count == 0, Log);
    }
}

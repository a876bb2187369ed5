/*
 * Checks the Title scene: the prefs a new game seeds, the move to the Entrance, the host's "show"
 * and "press" commands on panels and disabled buttons, and where Continue leads. Prefs set before
 * Game.Start are read when the scene starts, which is how the Continue test gets the button
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void NewGameSeedsThePrefsAndGoesToTheEntrance()
    {
        Game.Start();
        // Fresh prefs have no continueButton, so Continue is off.
        Assert.False(GameObject.Find("Canvas/ContinueButton").GetComponent<Button>().interactable);
        Run("call OpenCheckPanel");
        Assert.True(Active("Canvas/Check"));
        Run("call CloseCheckPanel");
        Assert.False(Active("Canvas/Check"));
        Run("call Bigin", "frames 100");
        Assert.Equal("Entrance", Game.Scene);
        Assert.Equal((2000, 4, 1, 5000), (PlayerPrefs.GetInt("DATE_YEAR"), PlayerPrefs.GetInt("DATE_MONTH"), PlayerPrefs.GetInt("DATE_WEEK"), PlayerPrefs.GetInt("MONEY")));
    }

    [Fact]
    public void ShowNamesTheOpenPanelsAndTheOffButtonsThatPressRefuses()
    {
        Game.Start();
        // "show" lists disabled buttons as "off:" and active panels as "open:".
        Assert.Equal("off: Canvas/ContinueButton\n", Game.Run("show"));
        Run("call OpenHelp");
        Assert.Contains("open: Canvas/Help\n", Game.Run("show"));
        // Pressing a disabled button only echoes it back, and the game stays on the Title.
        Assert.Equal("off: Canvas/ContinueButton\n", Game.Run("press Canvas/ContinueButton"));
        Run("frames 100");
        Assert.Equal("Title", Game.Scene);
    }

    [Theory]
    [InlineData("BITCOIN", "Farm")]
    [InlineData("NONE", "Town")]
    public void ContinueGoesToTheFarmOrToTownWithoutAMonster(string monster, string scene)
    {
        PlayerPrefs.SetInt("continueButton", 1);
        // A MONSTER_NAME of "NONE" sends Continue to Town instead of the Farm.
        PlayerPrefs.SetString("MONSTER_NAME", monster);
        Game.Start();
        Assert.True(GameObject.Find("Canvas/ContinueButton").GetComponent<Button>().interactable);
        Run("call Continue", "frames 100");
        Assert.Equal(scene, Game.Scene);
    }
}

/*
 * Walks the Entrance from the Title's start through FIA's dialogue, filling the name form first
 * for the player and then for the monster. The tests check what ends up stored and which names are
 * refused. ToNameForm and ClickUntil advance the dialogue one click at a time until a condition
 * holds, and fail if it still does not hold after 200 clicks.
 */
using System;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EntranceTests : GameTest
{
    const string Field = "Canvas/InputForm/InputField";

    /// <summary>From Title to the Entrance, clicking through FIA's lines until the name form opens.</summary>
    void ToNameForm()
    {
        Game.Start();
        Run("call Bigin", "frames 100");
        ClickUntil(() => Active("Canvas/InputForm"));
    }

    void ClickUntil(Func<bool> done)
    {
        // Bounded to 200 clicks; the assert that follows fails the test when the condition never
        // held.
        for (int i = 0; i < 200 && !done(); i++) Run("click");
        Assert.True(done());
    }

    [Fact]
    public void ThePlayerAndTheFirstMonsterAreNamedAndTheGameGoesToTheFarm()
    {
        ToNameForm();
        Run("type " + Field + " Taro", "call Register");
        ClickUntil(() => Active("Canvas/Question"));
        // Answering the question shown after the player's name moves the dialogue on to the
        // monster's form.
        Run("call SexualHarassmentQuestion2");
        ClickUntil(() => Active("Canvas/InputForm"));
        Assert.Equal("モンスター登録書", TextAt("Canvas/InputForm/Text"));
        Run("type " + Field + " Bit", "call Register");
        ClickUntil(() => Game.Scene == "Farm");
        Assert.Equal(("Taro", "Bit", "BITCOIN", 140, "TACKLE", 1),
            (PlayerPrefs.GetString("PLAYER_NAME"), PlayerPrefs.GetString("NICKNAME"), PlayerPrefs.GetString("MONSTER_NAME"),
             PlayerPrefs.GetInt("LIFE"), PlayerPrefs.GetString("PLAYER_SKILL4"), PlayerPrefs.GetInt("continueButton")));
        Run("load Title");
        // continueButton stored as 1 turns the Title's Continue button on.
        Assert.True(GameObject.Find("Canvas/ContinueButton").GetComponent<Button>().interactable);
    }

    [Fact]
    public void AnEmptyNameCannotBeRegisteredAndNoneIsRefused()
    {
        ToNameForm();
        // With the field still empty, Register stays off.
        Assert.False(Session.Resolve("Canvas/InputForm/Register").GetComponent<Button>().interactable);
        // "NONE" is refused: a message is shown, the form stays open and no player name is stored.
        Run("type " + Field + " NONE", "call Register", "frames 60");
        Assert.StartsWith("この名前は使えないよ", TextAt("Canvas/MessageBox/CharaMessageBox/Text"));
        Assert.True(Active("Canvas/InputForm"));
        Assert.Equal("", PlayerPrefs.GetString("PLAYER_NAME"));
    }
}

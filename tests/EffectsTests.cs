/*
 * Checks scene behaviour outside the main story: starter selection and naming in CharaSelect, the
 * orbiting camera and scrolling texture of CameraMove, and the number-key animation triggers on
 * the Battle model. Each test starts its own scene through Game.Start or loads, drives it with
 * host commands, then reads PlayerPrefs or component state directly. The CameraMove test samples
 * the pivot every frame rather than only at the end, because it needs the extremes of the swing.
 */
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : GameTest
{
    const string Field = "Canvas/InputPanel/InputField";

    [Theory]
    [InlineData("BitcoinSelect", "BITCOIN", 140)]
    [InlineData("RippleSelect", "RIPPLE", 120)]
    public void AChosenStarterIsNamedAndTheGameGoesToTheFarm(string select, string monster, int life)
    {
        Game.Start("CharaSelect");
        Run("call " + select, "call Input");
        // Before any name has been typed, the confirm button stays off.
        Assert.False(Session.Resolve(Field + "/Button").GetComponent<Button>().interactable);
        Run("type " + Field + " Coin", "call EndEdit", "call OnClick", "frames 5");
        Assert.Equal("Farm", Game.Scene);
        Assert.Equal((monster, "Coin", life), (PlayerPrefs.GetString("MONSTER_NAME"), PlayerPrefs.GetString("NICKNAME"), PlayerPrefs.GetInt("LIFE")));
    }

    [Fact]
    public void ANameOfMoreThanEightLettersIsClearedOnEndEdit()
    {
        Game.Start("CharaSelect");
        // Nine letters is one over the limit of eight, so EndEdit empties the field and leaves the
        // button off.
        Run("call BitcoinSelect", "type " + Field + " ABCDEFGHI", "call EndEdit");
        Assert.Equal("", Session.Resolve(Field).GetComponent<InputField>().text);
        Assert.False(Session.Resolve(Field + "/Button").GetComponent<Button>().interactable);
    }

    [Fact]
    public void TheCameraSwingsAroundTheMidpointAndTheTextureScrolls()
    {
        Game.Start("CameraMove");
        // With Object2 placed at x=115, MidPoint is expected to settle at x=105.
        GameObject.Find("Object2").transform.position = new Vector3(115, 0, 0);
        var pivot = GameObject.Find("MidPoint").transform;
        float low = 360, high = 0;
        for (int i = 0; i < 900; i++)
        {
            Game.Frames(1);
            float yaw = pivot.eulerAngles.y;
            // A yaw above 180 is a swing to one side read as 360 minus the angle, so low keeps the
            // deepest swing that way (about 320, i.e. 40 degrees) and high keeps the deepest swing
            // the other way (about 40).
            if (yaw > 180) low = System.Math.Min(low, yaw); else high = System.Math.Max(high, yaw);
        }
        Assert.Equal(new Vector3(105, 0, 0).ToString(), pivot.position.ToString());
        Assert.InRange(low, 319f, 322f);
        Assert.InRange(high, 39f, 41f);
        // The expected texture offset is 901 × 0.02 = 18.02 along x, with no vertical scroll.
        Assert.Equal(new Vector2(901 * 0.02f, 0).ToString(), Session.Resolve("Effect").GetComponent<Renderer>().materials[0].GetTextureOffset("_MainTex").ToString());
    }

    [Fact]
    public void NumberKeysSetTheBattleModelsAnimationTriggers()
    {
        Game.Start("CharaSelect");
        Run("call BitcoinSelect", "load Farm", "call E_Rank_Status", "load Battle", "frames 20");
        // Keys 1 to 8 each fire one trigger, in the order asserted below.
        for (int k = 1; k <= 8; k++) Run("key " + k);
        Assert.Equal(new[] { "Tackle", "Sorrow", "Collapse", "Glad", "Hit", "Press", "KO", "AvoidLeft" },
            Session.Resolve("Monster2/BITCOIN").GetComponent<Animator>().Triggers);
    }
}

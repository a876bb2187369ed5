/*
 * Checks the Workshop's save slots and the Market's buying and selling, all reached from Town.
 * Begin builds a game with or without a BITCOIN, plus an optional rank and stat value. SaveInto
 * and LoadFrom press a slot button and confirm, then run frames for the transition. Saving moves
 * the monster from the active prefs into SAVE_ keys ending in the slot number, and loading moves
 * it back and empties the slot.
 */
using UnityEngine;
using Xunit;

public class WorkshopMarketTests : GameTest
{
    const string Box = "Canvas/MessageBox/CharaMessageBox/Text";

    /// <summary>A BITCOIN named nickname (no monster when null), then Town.</summary>
    void Begin(string nickname, string rank = "E", int stat = 0)
    {
        Run("load Title", "call SetInitialParameter");
        // A null nickname skips the Entrance, so no monster is stored.
        if (nickname != null)
        {
            Run("load Entrance", "call Bitcoin.Status");
            PlayerPrefs.SetString("NICKNAME", nickname);
            PlayerPrefs.SetString("RANK", rank);
            // All six stats are set to the same value, and only when stat is above zero.
            if (stat > 0) foreach (var k in new[] { "LIFE", "POWER", "WISDOM", "HIT", "AVOIDANCE", "ROBUSTNESS" }) PlayerPrefs.SetInt(k, stat);
        }
        Run("load Town");
    }

    void SaveInto(int slot)
    {
        Run("call OpenSave", "call CheckSlotNumber Canvas/Save/SavePanel/Save/Save" + slot, "call WriteMonserStatus", "call SaveMonserStatus", "frames 120");
    }

    void LoadFrom(int slot)
    {
        Run("call OpenLoad", "call WriteMonserStatus Canvas/Load/LoadPanel/Load/Load" + slot, "call LoadMonserStatus", "frames 120");
    }

    [Fact]
    public void SavingStoresTheMonsterInItsSlotAndLoadingBringsItBack()
    {
        Begin("Alpha");
        Run("call Workshop", "frames 60");
        Assert.Equal("Workshop", Game.Scene);
        SaveInto(3);
        // The slot number comes after the whole key, so skill 8 in slot 3 is SAVE_PLAYER_SKILL83.
        Assert.Equal(("BITCOIN", "Alpha", 140, "EXPLOSION"), (PlayerPrefs.GetString("SAVE_MONSTER_NAME3"), PlayerPrefs.GetString("SAVE_NICKNAME3"), PlayerPrefs.GetInt("SAVE_LIFE3"), PlayerPrefs.GetString("SAVE_PLAYER_SKILL83")));
        // After saving, no monster is held.
        Assert.Equal("NONE", PlayerPrefs.GetString("MONSTER_NAME"));
        Run("call OpenLoad");
        Assert.Equal("Alpha", TextAt("Canvas/Load/LoadPanel/Load/Load3/Text"));
        LoadFrom(3);
        Assert.Equal(("BITCOIN", "Alpha", 140, "EXPLOSION"), (PlayerPrefs.GetString("MONSTER_NAME"), PlayerPrefs.GetString("NICKNAME"), PlayerPrefs.GetInt("LIFE"), PlayerPrefs.GetString("PLAYER_SKILL8")));
        // Loading empties the slot back to "NONE" and 0.
        Assert.Equal(("NONE", 0), (PlayerPrefs.GetString("SAVE_MONSTER_NAME3"), PlayerPrefs.GetInt("SAVE_LIFE3")));
        Assert.True(Active("Monster/BITCOIN"));
    }

    [Fact]
    public void TwoSavedSlotsStayApart()
    {
        Begin("Alpha", "D", 300);
        Run("call Workshop", "frames 60");
        SaveInto(3);
        Run("load Entrance", "call Bitcoin.Status");
        PlayerPrefs.SetString("NICKNAME", "Beta");
        Run("load Workshop");
        SaveInto(5);
        LoadFrom(5);
        // Slot 5 holds the fresh Beta with rank E and POWER 100, kept apart from slot 3's D and
        // 300.
        Assert.Equal(("Beta", "E", 100), (PlayerPrefs.GetString("NICKNAME"), PlayerPrefs.GetString("RANK"), PlayerPrefs.GetInt("POWER")));
        Assert.Equal(("Alpha", "D", 300), (PlayerPrefs.GetString("SAVE_NICKNAME3"), PlayerPrefs.GetString("SAVE_RANK3"), PlayerPrefs.GetInt("SAVE_POWER3")));
        Run("call OpenSave");
        // Slot 5's label reads "NONE" because loading from it emptied it.
        Assert.Equal(("Alpha", "NONE"), (TextAt("Canvas/Save/SavePanel/Save/Save3/Text"), TextAt("Canvas/Save/SavePanel/Save/Save5/Text")));
    }

    [Fact]
    public void BuyingSummonsABitcoinNamedThroughTheFormAndIsRefusedWhileOneIsHeld()
    {
        Begin(null);
        Run("call Market", "frames 60", "call OpenBuyPanel", "call GetMonsterStatusForWrite Canvas/Buy/BuyPanel/BITCOIN_Button", "call WriteStatus");
        Assert.Equal(("140", "E"), (TextAt("Canvas/Buy/BuyPanel/Status/Player/Life/Text"), TextAt("Canvas/Buy/BuyPanel/Status/Player/Rank/Text")));
        // The clicks and frames step through the purchase dialogue and the name form, registering
        // the name Gamma.
        Run("call Buy", "click 2", "frames 120", "click 2", "type Canvas/InputForm/InputField Gamma", "call Register", "frames 2", "click 2", "frames 2", "click 2");
        Assert.Equal(("BITCOIN", "Gamma", "E", 140, 100), (PlayerPrefs.GetString("MONSTER_NAME"), PlayerPrefs.GetString("NICKNAME"), PlayerPrefs.GetString("RANK"), PlayerPrefs.GetInt("LIFE"), PlayerPrefs.GetInt("POWER")));
        // With a monster already held, opening the buy panel is refused and the panel stays
        // closed.
        Run("call OpenBuyPanel", "click");
        Assert.False(Active("Canvas/Buy"));
        Assert.Equal("モンスターを連れているときは買えないよ", TextAt(Box));
    }

    [Theory]
    [InlineData("C", 600, 1800)] // 600 / 100 = 6, x 100 x rank C (3)
    [InlineData("E", 290, 0)]    // 2 x 100 x 1 = 200: at most 200 is worth nothing
    public void SellingPaysTheRankedPriceAndTheMonsterIsGone(string rank, int stat, int price)
    {
        Begin("Alpha", rank, stat);
        PlayerPrefs.SetInt("GOLD", 100);
        Run("call Market", "frames 60", "call SellCheck", "click 2", "call Sell", "call CloseSellPanel", "frames 2", "click 2", "frames 150");
        // The sale price is added to the 100 Gold stored beforehand.
        Assert.Equal(100 + price, PlayerPrefs.GetInt("GOLD"));
        Assert.Equal(("NONE", "NONE"), (PlayerPrefs.GetString("MONSTER_NAME"), PlayerPrefs.GetString("NICKNAME")));
        Assert.False(Active("Monster/BITCOIN"));
    }
}

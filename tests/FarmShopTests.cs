/*
 * Exercises the Farm's shop, item use, skill learning, the timed Gold bonus and the uninstall
 * sequence through the scene's button methods. ToFarm stores the chosen prefs over a new monster's
 * and loads the Farm. Buttons counts the item buttons under one currency's list, and Interactable
 * reads whether a button can be pressed. Most checks compare PlayerPrefs counters with the buttons
 * shown, so renaming a pref key or a list path breaks several tests at once.
 */
using System;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Farm's shop items, skills, the time bonus, the "uninstall" button.</summary>
public class FarmShopTests : GameTest
{
    /// <summary>
    /// Path of the use list for one currency; {0} is "Money" or "Gold".
    /// </summary>
    const string Contents = "Canvas/Item/Use/{0}ScrollView/Viewport/Contents";

    /// <summary>A named BITCOIN reaches the Farm; the prefs given are stored first.</summary>
    void ToFarm(params (string key, object value)[] prefs)
    {
        NewMonster();
        foreach (var p in prefs)
        {
            // Ints go to SetInt, and every other value is cast to string, so a value of any other
            // type throws here.
            if (p.value is int i) PlayerPrefs.SetInt(p.key, i);
            else PlayerPrefs.SetString(p.key, (string)p.value);
        }
        Run("load Farm", "click 10");
    }

    static int Buttons(string currency)
    {
        var parent = Session.Resolve(string.Format(Contents, currency)).transform;
        // Counts only the direct children of the contents transform, which are one button per unit
        // held.
        return Engine.AllObjects().Count(o => o.transform.parent == parent);
    }

    static bool Interactable(string path) { return Session.Resolve(path).GetComponent<Button>().interactable; }

    [Theory]
    [InlineData("Portion", "Money", "PORTION", 600, "FATIGUE", 20)]
    [InlineData("LifeScroll", "Gold", "LIFE_SCROLL", 100, "LIFE", 150)]
    public void BoughtItemsBecomeButtonsAndOneIsUsed(string item, string currency, string name, int total, string effect, int after)
    {
        ToFarm(("FATIGUE", 50), ("GOLD", 1000));
        string key = currency.ToUpper();
        int before = PlayerPrefs.GetInt(key);
        // Two UpNumber presses set a count of 2; e.g. two PORTIONs cost 600 Money, and two
        // LIFE_SCROLLs cost 100 Gold out of the 1000 stored.
        Run("call OpenShopList", "call " + item, "call Start" + currency + "Price", "call UpNumber", "call UpNumber", "call Purchase");
        // Each unit bought gets its own button, so a count of 2 shows as two buttons.
        Assert.Equal((before - total, 2, 2), (PlayerPrefs.GetInt(key), PlayerPrefs.GetInt(name + "_Number"), Buttons(currency)));
        Run("call OpenUseList", "press " + string.Format(Contents, currency) + "/" + name, "call UseItem");
        // Using one removes one from the count and one button: FATIGUE falls from 50 to 20, or
        // LIFE becomes 150.
        Assert.Equal((after, 1, 1), (PlayerPrefs.GetInt(effect), PlayerPrefs.GetInt(name + "_Number"), Buttons(currency)));
        Assert.False(Active("Canvas/Item/Use/Check"));
    }

    [Fact]
    public void APurchaseBeyondTheMoneyIsRefusedAndOneItemAWeekIsUsed()
    {
        ToFarm(("MONEY", 1500), ("FATIGUE", 90));
        Run("call OpenShopList", "call RedGem", "call StartMoneyPrice", "call UpNumber", "call UpNumber");
        // Two RED_GEMs cost more than the 1500 Money held, so Purchase is off.
        Assert.False(Interactable("Canvas/Item/Shop/Check/Purchase"));
        // Calling Purchase while it is off changes nothing, as the next assert shows.
        Run("call Purchase", "call Portion", "call StartMoneyPrice", "call UpNumber", "call UpNumber");
        Assert.Equal((1500, 0, 0), (PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetInt("RED_GEM_Number"), Buttons("Money")));
        // The second UseItem in the same week is refused, so only one PORTION is used.
        Run("call Purchase", "call OpenUseList", "press " + string.Format(Contents, "Money") + "/PORTION", "call UseItem",
            "press " + string.Format(Contents, "Money") + "/PORTION", "call UseItem", "frames 100");
        // One PORTION takes FATIGUE from 90 to 60, and one of the two bought remains.
        Assert.Equal((60, 1, 1), (PlayerPrefs.GetInt("FATIGUE"), PlayerPrefs.GetInt("PORTION_Number"), Buttons("Money")));
        Assert.Equal("アイテムは1週間に1個までだよ", TextAt("Canvas/MessageBox/CharaMessageBox/Text"));
        // Typed past the 99 that UpNumber stops at, where 300 × the count would overflow.
        Run("call OpenShopList", "call Portion", "call StartMoneyPrice", "type Canvas/Item/Shop/Check/InputField 10000000", "frames 1");
        Assert.False(Interactable("Canvas/Item/Shop/Check/Purchase"));
    }

    [Fact]
    public void ASkillIsLearnedForGemsAndMoney()
    {
        // Learning PRESS costs 10 gems and 1000 Money: 15 gems become 5, and 5000 Money becomes
        // 4000.
        ToFarm(("RED_GEM_NUMBER", 15));
        Run("call OpenGetSkill", "call UnlockPRESS");
        Assert.Equal("スキルを習得", TextAt("Canvas/Skill/UnlockPanel/Purchase/Text"));
        Run("call UnlockMonsterSkill.GetSkill");
        // PRESS is stored in skill slot 0.
        Assert.Equal((5, 4000, "PRESS"), (PlayerPrefs.GetInt("RED_GEM_NUMBER"), PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetString("PLAYER_SKILL0")));
        Assert.Equal("習得済み", TextAt("Canvas/Skill/UnlockPanel/Purchase/Text"));
        Assert.False(Interactable("Canvas/Skill/UnlockPanel/Purchase"));
        Run("call CloseUnlockPanel", "call CloseGetSkill");
        Assert.False(Active("Canvas/Skill/UnlockPanel") || Active("Canvas/Skill"));
    }

    [Theory]
    [InlineData(9, 5000, "ジェム不足")]
    [InlineData(10, 999, "Money不足")]
    public void ASkillIsRefusedWhenGemsOrMoneyAreShort(int gems, int money, string reads)
    {
        ToFarm(("RED_GEM_NUMBER", gems), ("MONEY", money));
        Run("call OpenGetSkill", "call UnlockPRESS");
        Assert.Equal(reads, TextAt("Canvas/Skill/UnlockPanel/Purchase/Text"));
        Assert.False(Interactable("Canvas/Skill/UnlockPanel/Purchase"));
    }

    [Fact]
    public void TheTimeBonusPaysOnceAndShowsTheTimeLeft()
    {
        ToFarm();
        // The first claim pays 100 Gold and stores the current time as a DateTime binary in
        // PHONE_LAST_TIME.
        Run("call OpenOnlineShop", "call LINE_Stamp_Time_Bonus");
        Assert.Contains("OpenURL: https://store.line.me/stickershop/", Log);
        Assert.Equal(100, PlayerPrefs.GetInt("GOLD"));
        Assert.InRange(DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("PHONE_LAST_TIME"))), TimeSpan.Zero, TimeSpan.FromMinutes(1));
        // A second claim within two hours pays nothing and keeps the reward closed.
        Run("call Close_Reward_LINE_Stamp_Time_Bonus", "call LINE_Stamp_Time_Bonus");
        Assert.Equal(100, PlayerPrefs.GetInt("GOLD"));
        Assert.False(Active("Canvas/OnlineShop/Reward"));
        // Right after a claim, the two-hour wait shows as 1 : 59 and some seconds.
        Assert.StartsWith("クリックボーナスまで\n1 : 59 : ", TextAt("Canvas/OnlineShop/LINE_Stamp/RemainTimeText"));
        Run("call CloseOnlineShop");
        Assert.False(Active("Canvas/OnlineShop"));
    }

    [Theory]
    [InlineData(-121, "クリックして\n100 Goldゲットできます", 100)]
    [InlineData(-119, "クリックボーナスまで\n0 : 0 : ", 0)]
    public void TheBonusWaitsTwoHoursOfTheDeviceClock(int minutes, string reads, int gold)
    {
        // Setting the last claim 121 minutes back means the wait is over and 100 Gold is paid; at
        // 119 minutes back, less than a minute remains, so no Gold is paid.
        ToFarm(("PHONE_LAST_TIME", DateTime.Now.AddMinutes(minutes).ToBinary().ToString()));
        Run("call OpenOnlineShop");
        Assert.StartsWith(reads, TextAt("Canvas/OnlineShop/LINE_Stamp/RemainTimeText"));
        Run("call LINE_Stamp_Time_Bonus");
        Assert.Equal(gold, PlayerPrefs.GetInt("GOLD"));
    }

    [Fact]
    public void TheUninstallSceneRunsToItsEndAndFIAIsFoundNextWeek()
    {
        ToFarm();
        Run("call PushUninstallButton", "click 4", "call PushOnCheck", "click 16");
        // Running the uninstall sequence to its end hides the button and pays 1000 Gold.
        Assert.Equal((false, 1000), (Active("Canvas/UninstallButton"), PlayerPrefs.GetInt("GOLD")));
        Run("call CloseReward", "click 20");
        Assert.Equal("true", PlayerPrefs.GetString("FIA_Escape"));
        // Opening and closing the reward once more adds another 1000 Gold.
        Run("call OpenReward", "call CloseReward");
        Assert.Equal(2000, PlayerPrefs.GetInt("GOLD"));
        Assert.False(Active("Canvas/FIA_SearchButton"));
        // A week later the scene shows the search button.
        PlayerPrefs.SetInt("DATE_WEEK", 2);
        Run("load Farm", "click 10");
        Assert.True(Active("Canvas/FIA_SearchButton") && !Active("Canvas/UninstallButton"));
        Run("call PushFIA_SearchButton", "click 60");
        Assert.Equal("false", PlayerPrefs.GetString("FIA_Escape"));
        Assert.False(Active("Canvas/FIA_SearchButton"));
        // The escape track stops; the farm music plays alone.
        var music = Session.Resolve("Audio/FarmBGM").GetComponents<AudioSource>();
        // FarmBGM has three AudioSources, and only the first is still playing.
        Assert.Equal(new[] { true, false, false }, music.Select(m => m.isPlaying));
    }

    [Fact]
    public void NoThenYesPaysTheRewardOnce()
    {
        ToFarm();
        // Pressing no (CloseCheck) before yes does not pay anything, so the total stays at a
        // single 1000.
        Run("call PushUninstallButton", "click 4", "call CloseCheck", "call PushUninstallButton", "click 4", "call PushOnCheck", "click 16");
        Run("call CloseReward", "click 20");
        Assert.Equal((1000, "true"), (PlayerPrefs.GetInt("GOLD"), PlayerPrefs.GetString("FIA_Escape")));
    }
}

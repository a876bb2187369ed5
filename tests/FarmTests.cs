/*
 * Covers the Farm scene once a game is set up as the Entrance leaves it: the calendar, FIA's
 * weekly lines, food, rest, the status panel, links, volume options and scene transitions. Farm
 * stores a named BITCOIN plus any int prefs given, then loads the scene. Line reads the line FIA
 * is typing, using two clicks. The dialogue asserts compare exact Japanese strings, so editing the
 * scene's text breaks them.
 */
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class FarmTests : GameTest
{
    const string Box = "Canvas/MessageBox/CharaMessageBox/Text";

    /// <summary>A new game whose monster is named, as the Entrance leaves it, then the Farm.</summary>
    void Farm(params (string key, int value)[] stored)
    {
        NewMonster();
        Run("call Bitcoin.SetSkill");
        PlayerPrefs.SetString("PLAYER_NAME", "Taro");
        PlayerPrefs.SetString("NICKNAME", "Bit");
        PlayerPrefs.SetInt("continueButton", 1);
        // Stored after the new game's defaults, so these values override them.
        foreach (var (key, value) in stored) PlayerPrefs.SetInt(key, value);
        Run("load Farm");
    }

    /// <summary>FIA's line being typed: a click shows it whole, the next closes it.</summary>
    string Line()
    {
        // The first click completes the typing so the whole line can be read; the second closes
        // it.
        Run("click");
        string line = TextAt(Box);
        Run("click");
        return line;
    }

    [Fact]
    public void TheFirstWeekShowsTheDateAndOpensTheFoodShop()
    {
        Farm();
        // A new game stores year 2000, month 4, week 1.
        Assert.Equal("2000年\n4月1週", TextAt("Canvas/Date/Text"));
        Assert.False(Active("Canvas/Food/Shop"));
        Assert.Equal("今月のBitのご飯はどれにする？", Line());
        Assert.True(Active("Canvas/Food/Shop"));
    }

    [Fact]
    public void AWeekOfHighFatigueAndStressBringsFIAsWarnings()
    {
        Farm(("DATE_WEEK", 2), ("FATIGUE", 70), ("STRESS", 50));
        // FATIGUE 70 and STRESS 50 each bring a warning, the stress warning first.
        Assert.Equal("Bitはストレスがたまってるみたいだね", Line());
        Assert.Equal("Bitはだいぶ疲れているみたい\n休ませてあげようよ...", Line());
    }

    [Fact]
    public void AMonsterPastItsLifespanGoesToTheDeadScene()
    {
        // A TRUE_AGE one above LIFESPAN sends the Farm to Dead within a few frames.
        Farm(("LIFESPAN", 100), ("TRUE_AGE", 101));
        Run("frames 5");
        Assert.Equal("Dead", Game.Scene);
    }

    [Fact]
    public void TheStatusPanelShowsTheStoredStatsAndPlayTime()
    {
        Farm(("AGE", 60), ("PLAY_TIME_HOUR", 2), ("PLAY_TIME_MIN", 15));
        Run("call OpenStatusPanel", "call FarmStatus");
        Assert.True(Active("Canvas/MonsterStatusPanel"));
        Assert.Equal("Bit", TextAt("Canvas/MonsterStatusPanel/Status/Player/Name/Text"));
        // AGE counts weeks: 60 = 48 + 12, which is one year of 48 weeks and three months of four
        // weeks each.
        Assert.Equal("1歳3ヶ月", TextAt("Canvas/MonsterStatusPanel/Status/Player/Age/Text"));
        Assert.Equal("140", TextAt("Canvas/MonsterStatusPanel/Status/Player/Life/Text"));
        Assert.Equal("PlayTime : 2 h : 15 min", TextAt("Canvas/MonsterStatusPanel/PlayTimeText"));
        Run("call CloseStatusPanel");
        Assert.False(Active("Canvas/MonsterStatusPanel"));
    }

    [Theory]
    [InlineData(70, 50, 30, 45)]
    [InlineData(30, 3, 0, 0)]
    public void RestLowersFatigueAndStressAndStartsTheNextWeek(int fatigue, int stress, int fatigueAfter, int stressAfter)
    {
        Farm(("DATE_WEEK", 2), ("FATIGUE", fatigue), ("STRESS", stress));
        // Rest takes 40 off fatigue and 5 off stress, with neither going below 0: 70→30 and 50→45;
        // 30→0 and 3→0.
        Run("call TrainingRest", "frames 60");
        Assert.Equal((fatigueAfter, stressAfter), (PlayerPrefs.GetInt("FATIGUE"), PlayerPrefs.GetInt("STRESS")));
        Assert.Equal("2000年\n4月3週", TextAt("Canvas/Date/Text"));
    }

    [Theory]
    [InlineData(4, 2, 2000, 4, 3)]
    [InlineData(4, 4, 2000, 5, 1)]
    [InlineData(12, 4, 2001, 1, 1)]
    public void AWeekPassesIntoTheNextMonthAndYear(int month, int week, int year2, int month2, int week2)
    {
        // Four weeks make a month and twelve months a year: month 4, week 4 becomes month 5, week
        // 1, and month 12, week 4 becomes 2001, month 1, week 1.
        Farm(("DATE_MONTH", month), ("DATE_WEEK", week));
        Run("call Date.TrainingAddDate");
        Assert.Equal((year2, month2, week2), (PlayerPrefs.GetInt("DATE_YEAR"), PlayerPrefs.GetInt("DATE_MONTH"), PlayerPrefs.GetInt("DATE_WEEK")));
    }

    [Fact]
    public void FoodIsPaidForAndEatenOnceAWeek()
    {
        Farm(("STRESS", 10));
        Line();
        // JPY costs 100 (5000→4900) and lowers STRESS from 10 to 4.
        Run("call JPY", "call UseFood", "frames 2");
        Assert.Equal((4900, 4), (PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetInt("STRESS")));
        Assert.False(Active("Canvas/Food/Shop"));
        Assert.Equal("喜んでるみたいだよ。", Line());
        // After food has been eaten, reloading the Farm in the same week opens with a different
        // line.
        Run("load Farm");
        Assert.Equal("Bitはすっごく元気だよ", Line());
    }

    [Theory]
    [InlineData("None", 0, 40)]
    [InlineData("EUR", 50, 14)]
    [InlineData("USD", 200, 4)]
    public void EachFoodHasItsPriceAndTheMonstersLiking(string food, int price, int stress)
    {
        Farm(("STRESS", 10));
        Run("call " + food, "call UseFood");
        Assert.Equal((5000 - price, stress), (PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetInt("STRESS")));
    }

    [Theory]
    [InlineData("EUR", 49)]
    [InlineData("USD", 199)]
    public void FoodDearerThanTheMoneyIsRefused(string food, int money)
    {
        // The Money stored is one short of each food's price.
        Farm(("MONEY", money));
        Run("call " + food);
        Assert.Equal("Moneyが足りないよ", Line());
        Assert.False(Active("Canvas/Food/Shop/Check"));
    }

    [Fact]
    public void EveryLinkOpensAndTheSharesCarryThePlayTime()
    {
        Farm(("PLAY_TIME_HOUR", 1), ("PLAY_TIME_MIN", 5));
        // Calls every public instance method that URL declares, found by reflection, so a method
        // added later is included automatically.
        foreach (var m in typeof(URL).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) Run("call URL." + m.Name);
        var urls = Log.Split('\n').Where(l => l.StartsWith("OpenURL: http")).ToList();
        Assert.Equal(10, urls.Count);
        // Ten links open in all, and exactly three carry the encoded play-time text built from
        // hour 1 and minute 5.
        Assert.Equal(3, urls.Count(u => u.Contains("1+%E6%99%82%E9%96%93+5+%E5%88%86")));
    }

    [Fact]
    public void HelpOpensAndCloses()
    {
        Farm();
        Run("call OpenHelp");
        Assert.True(Active("Canvas/Help"));
        Run("call CloseHelp");
        Assert.False(Active("Canvas/Help"));
    }

    [Theory]
    [InlineData("Farm")]
    [InlineData("Title")]
    public void TheVolumesSetTheMixerAndPersist(string scene)
    {
        Farm();
        // The slider value of -20 is expected to be stored as BGMVol when the option closes.
        Run("load " + scene, "call ActivateOption", "slide Canvas/Option/OptionPanel/Volume/BGM -20", "call CloseOption");
        Assert.False(Active("Canvas/Option"));
        Assert.Equal(-20f, PlayerPrefs.GetFloat("BGMVol"));
        Run("load " + scene);
        // Reads Audio's private AM field by reflection to check that the reloaded scene applied
        // the stored volume to the mixer.
        var mixer = (AudioMixer)typeof(Audio).GetField("AM", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GameObject.Find("GameSystem").GetComponent<Audio>());
        Assert.Equal(-20f, mixer.GetFloat("BGMVol"));
    }

    [Theory]
    [InlineData("Title")]
    [InlineData("Town")]
    [InlineData("Market")]
    [InlineData("Workshop")]
    [InlineData("Entrance")]
    public void TheFarmLeadsToEachPlaceAfterTheFade(string place)
    {
        Farm();
        // 55 frames cover the fade before the scene changes.
        Run("call SceneTransition." + place, "frames 55");
        Assert.Equal(place, Game.Scene);
    }

    [Theory]
    [InlineData("BITCOIN", "Farm")]
    [InlineData("NONE", "Town")]
    public void FIASendsToTheFarmOnlyWithAMonster(string monster, string scene)
    {
        Farm();
        PlayerPrefs.SetString("MONSTER_NAME", monster);
        Run("load Town", "call Farm");
        // Without a monster, FIA refuses the request and the game stays in Town.
        if (monster == "NONE") Assert.Equal("育てるモンスターが必要だよ", Line());
        Run("frames 55");
        Assert.Equal(scene, Game.Scene);
    }
}

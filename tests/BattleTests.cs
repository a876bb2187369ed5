/*
 * Plays the tournament and battle scenes through command strings given to Run, and checks the
 * outcome in PlayerPrefs, the current scene, UI texts and the battle components on the GameSystem
 * object. EnterETournament gives a new monster the fourth week of June and presses the E3 cell in
 * the Farm, and StartBattle goes on from there through the pre-match talk until BattleJudge
 * reports the start. Most tests begin from one of these two helpers, then set lives, the timer or
 * PlayerPrefs keys directly to reach one case; the theories' rows trace the judgement and reward
 * rules with their numbers.
 */
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : GameTest
{
    /// <summary>
    /// Cells are named by a rank letter and a digit, as E3, D3 or S3.
    /// </summary>
    const string Cells = "Canvas/Tournament/TournamentPanel/TournamentButton/";

    static T Sys<T>() where T : Component { return GameObject.Find("GameSystem").GetComponent<T>(); }

    /// <summary>A new game with its monster in the week of the June tournaments: the E-rank cell is pressed in the Farm.</summary>
    void EnterETournament()
    {
        NewMonster();
        PlayerPrefs.SetInt("DATE_MONTH", 6);
        PlayerPrefs.SetInt("DATE_WEEK", 4);
        Run("load Farm", "frames 20", "click 10", "call OpenTournamentPanel", "call TournamentMonthUp");
        // One month ahead the E3 cell cannot be pressed, so stepping the panel back down to June
        // is what lets the press below enter the tournament.
        Assert.False(Session.Resolve(Cells + "E3").GetComponent<Button>().interactable);
        Run("call TournamentMonthDown", "press " + Cells + "E3");
    }

    /// <summary>From the Farm through the pre-match talk; the battle is started by a click.</summary>
    void StartBattle()
    {
        EnterETournament();
        Run("call BattleTalk", "frames 60", "click 4", "frames 60");
        Assert.Equal("45", TextAt("Canvas/Time"));
        Run("click", "frames 151");
        Assert.True(Sys<BattleJudge>().GetBattleStart);
    }

    [Fact]
    public void AnERankTournamentIsChosenAndEntered()
    {
        EnterETournament();
        Assert.False(Session.Resolve(Cells + "D3").GetComponent<Button>().interactable);
        // Entering stores the tournament's name, rank and rewards: 1000 money and 10 red and 10
        // green gems.
        Assert.Equal(("OFFICIAL_E_RANK", "E", 1000, 10, 10), (PlayerPrefs.GetString("tournamentName"), PlayerPrefs.GetString("tournamentRank"),
            PlayerPrefs.GetInt("tournamentRewardMoney"), PlayerPrefs.GetInt("tournamentRewardRedGemNumber"), PlayerPrefs.GetInt("tournamentRewardGreenGemNumber")));
        // It also stores the opponent, E_Bitcoin with 120 life, and names this tournament as the
        // talk to run.
        Assert.Equal(("E_Bitcoin", 120, "OFFICIAL_E_RANK"), (PlayerPrefs.GetString("NICKNAME2"), PlayerPrefs.GetInt("LIFE2"), PlayerPrefs.GetString("checkTalk")));
        Assert.StartsWith("Name :     OFFICIAL_E_RANK\nRank: E\nReward : 1000", TextAt("Canvas/Tournament/Detail/Text"));
        Run("call BattleTalk", "frames 60");
        Assert.Equal("BattleTalk", Game.Scene);
    }

    [Fact]
    public void TheTalksLeadToTheBattleAndPayTheWinnerAfterIt()
    {
        EnterETournament();
        Run("call BattleTalk", "frames 60", "click 4", "frames 60");
        Assert.Equal(("Battle", "AFTER_BATTLE"), (Game.Scene, PlayerPrefs.GetString("checkTalk")));
        // The win is written straight into PlayerPrefs instead of being fought, so only the
        // after-battle talk and the pay are under test.
        PlayerPrefs.SetInt("win", 1);
        PlayerPrefs.SetString("judgement", "win");
        Run("load BattleTalk", "call ActivateOption");
        Assert.True(Active("Canvas/Option/OptionPanel"));
        Run("call CloseOption", "frames 60", "click 2", "frames 120");
        Assert.False(Active("Canvas/Option/OptionPanel") || Active("Canvas/SNS") || Active("Canvas/End"));
        Assert.True(Active("Canvas/Reward"));
        Assert.Contains("戦績 1勝0敗　順位 1位", TextAt("Canvas/Reward/Framework/Contents/Result"));
        // One win in one game pays the whole reward, money ending at 6000 with 10 gems of each
        // colour, and first place raises rank E to D.
        Assert.Equal((6000, 10, 10, "D"), (PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetInt("RED_GEM_NUMBER"), PlayerPrefs.GetInt("GREEN_GEM_NUMBER"), PlayerPrefs.GetString("RANK")));
        Run("click 3", "frames 60");
        Assert.Equal("Farm", Game.Scene);
    }

    [Fact]
    public void ABattleIsFoughtToTheEndAndRecorded()
    {
        StartBattle();
        // The rank's track loops, and the camera keeps its offset from the pivot between the fighters.
        Assert.True(Session.Resolve("Audio/BattleBGM").GetComponent<AudioSource>().isPlaying);
        var camera = Session.Resolve("MidPoint/Main Camera").transform;
        Assert.InRange((camera.position - camera.parent.position).magnitude, 10f, 11f);
        // Holds and releases an arrow key, presses both on-screen buttons and switches to skill 4,
        // so movement and skill input run before the AP check.
        Run("hold RightArrow", "frames 50", "release RightArrow", "call LeftButtonDown", "call LeftButtonUp", "call RightButtonDown", "frames 10",
            "call RightButtonUp", "call ChangeBattleSkill_4");
        Assert.True(Sys<BattleAP>().GetAP > 51);
        // At most 30 rounds of Attack with 100 frames each; the loop stops as soon as BattleEnd is
        // set.
        for (int i = 0; i < 30 && !Sys<BattleJudge>().BattleEnd; i++) Run("call Attack", "frames 100");
        int life = Sys<MyMonster>().Life, life2 = Sys<EnemyMonster>().Life2;
        Assert.True(life < 140 && life2 < 120);
        Assert.Equal(life2 + " / 120", TextAt("Canvas/HPSlider/Player2HPSlider/Text"));
        for (int i = 0; i < 6 && Game.Scene == "Battle"; i++) Run("click", "frames 100");
        Assert.Equal("BattleTalk", Game.Scene);
        string judgement = PlayerPrefs.GetString("judgement");
        Assert.Equal(judgement == "win" ? (1, 0) : (0, 1), (PlayerPrefs.GetInt("win"), PlayerPrefs.GetInt("lose")));
        // After the battle, fatigue is 20, stress 0 and age 2, and the date has moved from the
        // fourth week of June to the first week of July.
        Assert.Equal((20, 0, 2, 7, 1), (PlayerPrefs.GetInt("FATIGUE"), PlayerPrefs.GetInt("STRESS"), PlayerPrefs.GetInt("AGE"), PlayerPrefs.GetInt("DATE_MONTH"), PlayerPrefs.GetInt("DATE_WEEK")));
    }

    [Fact]
    public void DamageAndHitFollowTheStatsAndAKnockoutStopsAtZero()
    {
        StartBattle();
        var damage = Sys<BattleDamage>();
        Sys<BattleAP>().GetAP = 50;
        // 30 - 10 + (Hit 60 + AP 50 * 2) / 8 - Avoidance2 60 / 8 (int) = 33; never below 1.
        Assert.Equal((33, 1), (damage.HitAccuracy(-10), damage.HitAccuracy(-100)));
        // 20 * Power 100 / Robustness2 100 * 1.1^-1 * (1 + 0.5 * 0.5^2) * [1, 1.5]
        int life2 = Sys<EnemyMonster>().Life2;
        damage.PowerAttack(20);
        Assert.InRange(damage.Damage, 20, 30);
        Assert.Equal(life2 - damage.Damage, Sys<EnemyMonster>().Life2);
        Assert.Equal(1, damage.PowerAttackCulculation(0));
        // With the enemy and then the player at 1 life, an attack of power 20 must leave exactly
        // 0, not a negative life.
        Sys<EnemyMonster>().Life2 = 1;
        damage.PowerAttack(20);
        Sys<MyMonster>().Life = 1;
        damage.WisdomAttack2(20);
        Assert.Equal((0, 0), (Sys<EnemyMonster>().Life2, Sys<MyMonster>().Life));
    }

    [Fact]
    public void TheAIWeighsARipplesOwnSkills()
    {
        EnterETournament();
        // Skips the talks: Ripple.Status is called in CharaSelect and Battle is loaded directly,
        // then started as StartBattle does.
        Run("load CharaSelect", "call Ripple.Status", "load Battle", "frames 60", "click", "frames 151");
        var damage = Sys<BattleDamage>();
        Assert.True(damage.MiddleSkillDamage > 0 && damage.MiddleSkillAccuracy > 0);
    }

    [Theory]
    [InlineData("", "KAREN_S_Bitcoin", "S_RANK_KAREN")]
    [InlineData("ALREADY", "S_Bitcoin", "OFFICIAL_S_RANK")]
    public void TheSRankOpponentIsKARENsUntilHerTalkIsDone(string done, string opponent, string talk)
    {
        NewMonster();
        PlayerPrefs.SetString("RANK", "S");
        // Only the ALREADY row, where her talk is done, gets the official S-rank opponent and
        // talk.
        PlayerPrefs.SetString("S_RANK_KAREN", done);
        PlayerPrefs.SetInt("DATE_MONTH", 6);
        PlayerPrefs.SetInt("DATE_WEEK", 4);
        Run("load Farm", "frames 20", "click 10", "call OpenTournamentPanel", "press " + Cells + "S3");
        Assert.Equal((opponent, talk), (PlayerPrefs.GetString("NICKNAME2"), PlayerPrefs.GetString("checkTalk")));
    }

    [Theory]
    [InlineData(140, 120, "win")]
    [InlineData(70, 120, "lose")]
    [InlineData(105, 60, "win")]
    public void AtTimeUpTheLargerShareOfLifeLeftWins(int life, int life2, string judgement)
    {
        StartBattle();
        // Half a second left is used up within one frame, which ends the battle with the clock
        // showing 0.
        Sys<BattleTimer>().Timer = 0.5f;
        Run("frames 1");
        Assert.True(Sys<BattleJudge>().BattleEnd);
        Assert.Equal("0", TextAt("Canvas/Time"));
        Run("frames 50");
        // Lives are set after the end, and the judgement on the clicks below compares them as
        // shares of 140 and 120: 140/140 against 120/120 is a tie the player wins, 0.5 against 1.0
        // loses, and 105/140 = 0.75 against 60/120 = 0.5 wins.
        Sys<MyMonster>().Life = life;
        Sys<EnemyMonster>().Life2 = life2;
        Run("click", "frames 100", "click");
        Assert.Equal(judgement == "win" ? "Won" : "Lost", TextAt("Canvas/TimeUpText"));
        Assert.Equal((judgement, judgement == "win" ? 1 : 0), (PlayerPrefs.GetString("judgement"), PlayerPrefs.GetInt("win")));
    }

    [Theory]
    [InlineData(2, 1, 5666, 6, "E", "2勝1敗　順位 2位")]
    [InlineData(1, 2, 5333, 3, "D", "1勝2敗　順位 1位")]
    public void TheRewardIsTheShareOfWinsAndOneWinIsFirstPlace(int win, int lose, int money, int gems, string rank, string record)
    {
        EnterETournament();
        // The expected sums fit 1000 × wins ÷ games, truncated: 2 of 3 adds 666 (5666) and 6 gems,
        // and 1 of 3 adds 333 (5333) and 3 gems.
        PlayerPrefs.SetInt("win", win);
        PlayerPrefs.SetInt("lose", lose);
        PlayerPrefs.SetString("checkTalk", "AFTER_BATTLE");
        Run("load BattleTalk", "call Result");
        // Here one win is first place and raises the rank to D, while two wins are second place
        // and leave it at E.
        Assert.Contains(record, TextAt("Canvas/Reward/Framework/Contents/Result"));
        Assert.Equal((money, gems, gems, rank), (PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetInt("RED_GEM_NUMBER"), PlayerPrefs.GetInt("GREEN_GEM_NUMBER"), PlayerPrefs.GetString("RANK")));
    }

    [Fact]
    public void GivingUpIsALossAndTheResultTalkRuns()
    {
        StartBattle();
        // Giving up from the option panel ends the battle as a counted loss without fighting it
        // out.
        Run("call ActivateOption", "call BattleGiveUp", "frames 60");
        Assert.Equal(("BattleTalk", "lose", 1), (Game.Scene, PlayerPrefs.GetString("judgement"), PlayerPrefs.GetInt("lose")));
        Run("frames 60", "click 2", "frames 120");
        Assert.Contains("戦績 0勝1敗", TextAt("Canvas/Reward/Framework/Contents/Result"));
        Run("click 3", "frames 60");
        Assert.Equal("Farm", Game.Scene);
    }
}

/*
 * Drives the "02luckylep" slot scene: Spin sets 1000 credits, loads the scene with a seed and
 * presses q to start a spin, after which the test's own commands run. Results are checked from
 * reel texture names, the static score, the saved score and the static winmeter2. The stake is 10:
 * a miss leaves 990, a pair 1020 and three of a kind 1100.
 */
using UnityEngine;
using Xunit;

public class LuckyLeprechaunTests
{
    static string Icon(string reel) { return Host.Named(reel).renderer.material.mainTexture.name; }

    static void Spin(int seed, string commands)
    {
        ScoreManipulator.score = 1000;
        // "key q" starts the spin 0.1 seconds after loading, before any test command.
        Play.Run("02luckylep", "wait 0.1\nkey q\n" + commands, seed);
    }

    [Fact]
    public void ASpinPaysByTheIconsItShows()
    {
        Spin(1, "wait 0.5");
        Assert.True(Host.Named("speed_1").active);
        Assert.False(Host.Named("arrow_board").active);
        Play.Host.Wait(12.5f);
        bool pair = Icon("roll_1") == Icon("roll_2"), three = pair && Icon("roll_2") == Icon("roll_3");
        // 990 = 1000 - 10 stake; a pair nets 20 and three of a kind nets 100.
        Assert.Equal(three ? 1100 : pair ? 1020 : 990, ScoreManipulator.score);
        Assert.Equal(ScoreManipulator.score, PreviewLabs.PlayerPrefs.GetInt("score", 0));
        Assert.False(Host.Named("speed_3").active);
    }

    [Theory]
    [InlineData(8, true, 1020, 150)]
    [InlineData(1, false, 990, 0)]
    public void APairPaysThePairWinAndNoPairCostsTheStake(int seed, bool pair, int credits, int meter)
    {
        Spin(seed, "wait 13");
        Assert.Equal(pair, Icon("roll_1") == Icon("roll_2"));
        Assert.NotEqual(Icon("roll_2"), Icon("roll_3"));
        Assert.Equal(credits, ScoreManipulator.score);
        Assert.Equal(meter, winmeter.winmeter2);
    }

    [Fact]
    public void TheStopKeyStopsTheNextReelAndThreeOfAKindPaysTheJackpot()
    {
        // Each "key e" stops the next still-moving reel; 0.14 seconds later the second reel is
        // still turning.
        Spin(1, "key e\nwait 0.14");
        Assert.False(Host.Named("speed_1").active);
        Assert.True(Host.Named("speed_2").active);
        Play.Host.Run("key e");
        Play.Host.Run("wait 0.14");
        Play.Host.Run("key e");
        Play.Host.Wait(5);
        Assert.Equal(Icon("roll_1"), Icon("roll_2"));
        Assert.Equal(Icon("roll_1"), Icon("roll_3"));
        Assert.Equal(1100, ScoreManipulator.score);
        Assert.Equal(1500, winmeter.winmeter2);
        // About ten seconds after the jackpot, level "1" is loaded.
        Play.Host.Wait(10.5f);
        Assert.Equal("1", Application.loadedLevelName);
    }

    [Fact]
    public void ASpinNeedsCreditsForTheStake()
    {
        // Five credits are less than the 10 stake, so the spin never starts; Play.Run is called
        // directly because Spin would reset the credits to 1000.
        ScoreManipulator.score = 5;
        Play.Run("02luckylep", "wait 0.1\nkey q\nwait 0.5", 1);
        Assert.False(Host.Named("speed_1").active);
    }

    [Fact]
    public void TheIdleMachineBlinksItsArrowAndBlendsItsBackground()
    {
        Spin(1, "wait 13");
        bool[] seen = new bool[2];
        // Samples arrow_board ten times, 0.3 seconds apart: slot 1 records active and slot 0
        // inactive, so both true means it blinked.
        for (int i = 0; i < 10; i++) { Play.Host.Wait(0.3f); seen[Host.Named("arrow_board").active ? 1 : 0] = true; }
        Assert.Equal(new[] { true, true }, seen);
        Assert.NotEqual(Color.white, Host.Named("slotM_back").renderer.material.color);
    }
}

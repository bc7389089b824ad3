/*
 * Drives the two candy slot scenes, "candy20" and "candy20sa", through typed commands with a fixed
 * seed, then checks credits, saved preferences, labels, reel textures and energy bars. Machine
 * resets the static score, destroyBlock and the saved preferences before every run, because those
 * statics outlive each Play.Run and tests run one after another. Icon, Text and Bar read a reel
 * texture name, a TextMesh label and an EnergyBar by object name. Expected payouts come from the
 * stake: a pair pays twice it and three of a kind five times it.
 */
using UnityEngine;
using Xunit;

public class CandyTests
{
    /// <summary>
    /// Every command list is preceded by a 0.1 second wait, so the typed commands start after the
    /// scene has run briefly.
    /// </summary>
    static void Machine(string scene, int seed, string commands)
    {
        // Credits start at 1000, so each expected score below is 1000 minus the stake plus any
        // win.
        ScoreManipulator.score = 1000;
        ScoreManipulator.destroyBlock = 0;
        // Clearing the saved values means a later GetInt("score") can only see what this run
        // saved.
        PreviewLabs.PlayerPrefs.Values.Clear();
        Play.Run(scene, "wait 0.1\n" + commands, seed);
    }

    /// <summary>
    /// Reels are compared by texture name: equal names on roll_1 and roll_2 count as a pair.
    /// </summary>
    static string Icon(string reel) { return Host.Named(reel).renderer.material.mainTexture.name; }
    static string Text(string name) { return Play.Get<TextMesh>(name).text; }
    static EnergyBar Bar(string name) { return Play.Get<EnergyBar>(name); }

    [Theory]
    [InlineData("candy20")]
    [InlineData("candy20sa")]
    public void ABetAndASpinPayByTheIconsShown(string scene)
    {
        // The stake is taken when the spin starts: 1000 - 20 = 980 is already saved 0.3 seconds
        // in, long before the reels stop.
        Machine(scene, 1, "gui BET 20\nkey space\nwait 0.3\nkey mouse 2\nwait 0.1");
        Assert.Equal("spinOn", Host.Named("Spintex").renderer.material.mainTexture.name);
        Assert.Equal(980, PreviewLabs.PlayerPrefs.GetInt("score", 0));
        Assert.NotNull(GameObject.Find("candy(Clone)"));
        // Thirteen seconds is enough for all three reels to stop and the win to be booked.
        Play.Host.Wait(13);
        // A pair adds 40 (twice 20) and three of a kind adds 100 (five times 20); for example, a
        // pair gives 980 + 40 = 1020.
        bool pair = Icon("roll_1") == Icon("roll_2"), three = pair && Icon("roll_2") == Icon("roll_3");
        int credits = 980 + (three ? 100 : pair ? 40 : 0);
        Assert.Equal(credits, ScoreManipulator.score);
        // The "###,###,###" format groups thousands, so 1020 is shown as "Credits: 1,020" and 980
        // as "Credits: 980".
        Assert.Equal("Credits: " + credits.ToString("###,###,###"), Text("Score Text2"));
        Assert.Equal("Bet: 20", Text("Bet"));
        Assert.Equal("spinOff", Host.Named("Spintex").renderer.material.mainTexture.name);
        Assert.Equal(1, Bar("energyBar2").valueCurrent);
    }

    [Theory]
    [InlineData("candy20")]
    [InlineData("candy20sa")]
    public void APairPaysTwiceTheStakeAndFillsTheBars(string scene)
    {
        // Seed 8 lands a pair; the BET 500 sent half a second into the spin must not change the
        // running stake, as the "Bet: 100" check shows.
        Machine(scene, 8, "gui BET 100\nclick spin\nwait 0.5\ngui BET 500\nwait 12.5");
        Assert.Equal(Icon("roll_1"), Icon("roll_2"));
        // 1000 - 100 + 200 = 1100, the win being twice the 100 stake.
        Assert.Equal(1100, ScoreManipulator.score);
        Assert.Equal("WIN: 200", Text("Score Text"));
        Assert.Equal("Bet: 100", Text("Bet"));
        Assert.Equal("freeGameClip", Host.Named("slotMachine").audio.clip.name);
        Assert.Equal(6, Bar("energyBar2").valueCurrent);
        // The second bar is only asserted in the candy20 scene.
        if (scene == "candy20") Assert.Equal(11, Bar("energyBar").valueCurrent);
    }

    [Theory]
    [InlineData("candy20")]
    [InlineData("candy20sa")]
    public void ASpinNeedsCreditsForTheStake(string scene)
    {
        // Score is set after loading, so the stake check below sees 400 credits, not the 1000 that
        // Machine set.
        Machine(scene, 1, "");
        ScoreManipulator.score = 400;
        Play.Host.Run("gui BET 500");
        Play.Host.Run("key space");
        Play.Host.Wait(0.3f);
        // A 500 stake with 400 credits leaves the first reel still and the credits untouched; a
        // 100 stake then spins and leaves 300.
        Assert.False(Host.Named("speed_1").active);
        Assert.Equal(400, ScoreManipulator.score);
        Play.Host.Run("gui BET 100");
        Play.Host.Run("key space");
        Play.Host.Wait(0.3f);
        Assert.Equal(300, ScoreManipulator.score);
    }

    [Fact]
    public void ClicksStopTheReelsAndThreeOfAKindPaysFiveTimesTheStake()
    {
        Machine("candy20sa", 1, "gui BET 5\nkey space");
        while (Host.Named("speed_1").active) Play.Host.Wait(0.02f);
        Play.Host.Wait(0.14f);
        Play.Host.Run("click 0,0,0");
        // A click stops the next moving reel at once, without waiting.
        Assert.False(Host.Named("speed_2").active);
        Play.Host.Wait(0.14f);
        Play.Host.Run("click 0,0,0");
        Play.Host.Wait(5);
        Assert.Equal(Icon("roll_1"), Icon("roll_3"));
        // 1000 - 5 + 25 = 1020, where 25 is five times the 5 stake.
        Assert.Equal(1020, ScoreManipulator.score);
        Assert.Equal("WIN: 25", Text("Score Text"));
    }

    [Theory]
    [InlineData("candy20", "key mouse 2")]
    [InlineData("candy20sa", "set energyBar2.EnergyBar.valueCurrent 100")]
    public void TheBonusSpinsToIconThreeAndLoadsTheBonusLevel(string scene, string start)
    {
        // The bonus starts by a key in candy20 and by filling energyBar2 to 100 in candy20sa;
        // either way reels one and three show icon3 and credits reach 1000 - 20 + 100 = 1080.
        Machine(scene, 1, "gui BET 20\n" + start + "\nwait 13");
        Assert.Equal("icon3", Icon("roll_1"));
        Assert.Equal("icon3", Icon("roll_3"));
        Assert.Equal(1080, ScoreManipulator.score);
        Play.Host.Wait(11);
        Assert.Equal("wheel", Application.loadedLevelName);
    }

    [Fact]
    public void AFullEnergyBarLevelsUpWithAHelpPanelAndCredits()
    {
        // Filling the bar levels up at once: destroyBlock becomes 5, the bar's max becomes 500 and
        // is saved, the bar empties and 500 credits are added.
        Machine("candy20", 1, "set energyBar.EnergyBar.valueCurrent 200\nwait 0.1");
        Assert.Equal(5, ScoreManipulator.destroyBlock);
        Assert.Equal(500, Bar("energyBar").valueMax);
        Assert.Equal(0, Bar("energyBar").valueCurrent);
        Assert.Equal(1500, ScoreManipulator.score);
        Assert.Equal("help0", GameObject.Find("help(Clone)").renderer.material.mainTexture.name);
        Assert.Equal(500, PreviewLabs.PlayerPrefs.GetInt("valueMax", 0));
        // The help panel has to be closed with ok before the next level-up is checked.
        Play.Host.Run("click ok");
        Assert.Null(GameObject.Find("help(Clone)"));
        // With destroyBlock set to 15, the next level-up lifts the max to 2500 and adds 2000
        // credits (1500 to 3500); the one after adds 2500 (to 6000) and shows help4.
        ScoreManipulator.destroyBlock = 15;
        Play.Host.Run("set energyBar.EnergyBar.valueCurrent 500");
        Play.Host.Wait(0.1f);
        Assert.Equal(2500, Bar("energyBar").valueMax);
        Assert.Equal(3500, ScoreManipulator.score);
        Play.Host.Run("click ok");
        Play.Host.Run("set energyBar.EnergyBar.valueCurrent 2500");
        Play.Host.Wait(0.1f);
        Assert.Equal(6000, ScoreManipulator.score);
        Assert.Equal(25, ScoreManipulator.destroyBlock);
        Assert.Equal("help4", GameObject.Find("help(Clone)").renderer.material.mainTexture.name);
    }
}

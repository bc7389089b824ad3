/*
 * Plays the balls scene through the Play harness and places balls by hand under Container, using
 * the prefabs the spawner holds. It then sends clicks or advances time, and checks the score,
 * lives, timer and win texts and which behaviours end up disabled. Container and Score look their
 * objects up by name each time they are used instead of keeping them, so they read whatever the
 * current run holds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BallsTests
{
    static GameObject Container { get { return GameObject.Find("Container"); } }

    // A ball of that colour under Container, as the spawner makes them.
    static GameObject Ball(int colour, float x, float y)
    {
        // The clone is cast to Transform, so the entries of ballsArray are Transforms. The colour
        // is an index into that array, and the position given is the world position the ball
        // starts at.
        Transform ball = (Transform)Object.Instantiate(Container.GetComponent<instantiate>().ballsArray[colour], new Vector3(x, y, 0), Quaternion.identity);
        // Setting the parent keeps the world position just given, so x and y stay as passed while
        // the ball joins Container's children, which the tests count.
        ball.parent = Container.transform;
        return ball.gameObject;
    }

    /// <summary>
    /// Starts a balls run with seed 2 and Container's instantiate.instantiateSpeed set to 1000; the
    /// tests then add their own balls through Ball.
    /// </summary>
    static void Table() { Play.Run("balls", "set Container.instantiate.instantiateSpeed 1000", 2); }

    /// <summary>
    /// The score is the text of the GUIText on the object named score, and the tests both read it
    /// and overwrite it.
    /// </summary>
    static string Score { get { return GameObject.Find("score").guiText.text; } }

    [Fact]
    public void ClicksPopTouchingGroupsAndALoneClickCostsTen()
    {
        // With seed 2 the spawner has made three balls one second in, all at y 3 and x between
        // -0.8 and 1.3.
        Play.Run("balls", "wait 1", 2);
        Assert.Equal(3, Container.transform.Cast<Transform>().Count());
        Assert.All(Container.transform.Cast<Transform>(), b => Assert.True(b.position.y == 3 && b.position.x >= -0.8f && b.position.x <= 1.3f));
        Table();
        // The balls are 0.25 apart, so the three colour 0 balls form one group; the colour 2 ball
        // at x 0.75 sits next to that group but has another colour.
        GameObject[] reds = { Ball(0, 0, 0), Ball(0, 0.25f, 0), Ball(0, 0.5f, 0) };
        GameObject blue = Ball(2, 0.75f, 0);
        Play.Host.Run("click 0,0,0");
        Play.Host.Wait(0.3f);
        // The three popped balls pay 30, each of them is destroyed, a burst clone appears, and the
        // colour 2 neighbour stays.
        Assert.Equal("30", Score);
        Assert.All(reds, r => Assert.True(r == null));
        Assert.NotNull(GameObject.Find("burst(Clone)"));
        Assert.True(blue != null);
        // A lone ball clicked costs 10, so 30 falls to 20.
        Play.Host.Run("click 0.75,0,0");
        Play.Host.Wait(0.3f);
        Assert.Equal("20", Score);
        // The score is set by writing the text itself, and the click after it is checked with no
        // wait: the text is still 7.
        GameObject.Find("score").guiText.text = "7";
        Play.Host.Run("click 0.75,0,0");
        Assert.Equal("7", Score);
    }

    // A line clicked at its oldest or at its newest ball pops whole.
    [Theory]
    [InlineData(4, "0,0,0", "50")]
    [InlineData(4, "0.75,0,0", "50")]
    [InlineData(8, "0,0,0", "250")]
    [InlineData(10, "0,0,0", "300")]
    public void AGroupPaysByItsSize(int size, string clicked, string paid)
    {
        Table();
        // Balls start at x 0 and are spaced 0.25 apart, so a group of 4 ends at x 0.75. The two
        // size 4 cases click its first ball and its last ball, and both pay 50.
        for (int i = 0; i < size; i++) Ball(1, 0.25f * i, 0);
        Play.Host.Run("click " + clicked);
        Play.Host.Wait(0.5f);
        Assert.Equal(paid, Score);
    }

    [Fact]
    public void BallsPlayFadingSoundsUntilTheGameEnds()
    {
        Table();
        GameObject ball = Ball(0, -3, 0);
        AudioSource sound = ball.audio;
        float[] heard = new float[4];
        for (int i = 0; i < 4; i++)
        {
            // The volume is zeroed before each reading, so heard[i] is what the first ball's sound
            // is set to in the 0.2 s after a colour 1 ball appears 0.1 × i higher; earlier balls
            // stay in place.
            sound.volume = 0;
            Ball(1, -3, 0.1f * i);
            Play.Host.Wait(0.2f);
            heard[i] = sound.volume;
        }
        Assert.Equal(new[] { 0.7f, 0.4f, 0.2f, 0f }, heard);
        GameObject late = Ball(2, 3, 0);
        Play.Host.Wait(0.2f);
        // ballsound.volumeUp is static, so it is set on the type. The late ball, made far away at
        // x 3, is then moved next to the first ball.
        ballsound.volumeUp = true;
        late.transform.position = new Vector3(-3, -0.1f, 0);
        Play.Host.Wait(0.04f);
        Assert.Equal(0.7f, sound.volume);
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void TheKillerTakesLivesThenEndsTheGame()
    {
        Table();
        GameObject kept = Ball(0, -5, 0);
        // Each of three balls moved to y -6 is gone within 0.1 s and lowers the lives text, from 2
        // down to 0; a fourth ball placed there ends the game.
        for (int lives = 2; lives >= 0; lives--)
        {
            GameObject ball = Ball(1, 0, 0);
            ball.transform.position = new Vector3(0, -6, 0);
            Play.Host.Wait(0.1f);
            Assert.True(ball == null);
            Assert.Equal(lives.ToString(), GameObject.Find("lives").guiText.text);
        }
        Ball(1, 0, -6);
        Play.Host.Wait(0.1f);
        GUIText win = GameObject.Find("win").guiText;
        Assert.True(win.enabled);
        Assert.Equal("You Lost!", win.text);
        // At the loss, the timer's winLost, the camera's clickdetecting, the spawner and the zlock
        // on the ball placed before the drops are all switched off.
        Assert.False(Play.Get<winLost>("timer").enabled);
        Assert.False(Camera.main.GetComponent<clickdetecting>().enabled);
        Assert.False(Container.GetComponent<instantiate>().enabled);
        Assert.False(kept.GetComponent<zlock>().enabled);
    }

    [Fact]
    public void TheTimerWinsWithSevenThousandAndBurstsTheBalls()
    {
        Table();
        Ball(0, -2, 0);
        Ball(1, 2, 0);
        GameObject.Find("score").guiText.text = "7000";
        // After 90.1 s the timer reads 90. With the score text at 7000, the rest of the count ends
        // in a win.
        Play.Host.Wait(90.1f);
        Assert.Equal("90", GameObject.Find("timer").guiText.text);
        Play.Host.Wait(90);
        Assert.True(GameObject.Find("win").guiText.enabled);
        Assert.Equal("You Won!", GameObject.Find("win").guiText.text);
        Assert.False(Camera.main.GetComponent<clickdetecting>().enabled);
        Assert.False(Container.GetComponent<instantiate>().enabled);
        // Of the two balls placed, one is left just after the win and none is left 1.6 s later.
        Assert.Single(Container.transform.Cast<Transform>());
        Play.Host.Wait(1.6f);
        Assert.Empty(Container.transform.Cast<Transform>());
    }

    [Fact]
    public void TheTimerLosesUnderSevenThousand()
    {
        Table();
        GameObject ball = Ball(0, -2, 0);
        Play.Host.Wait(180.1f);
        GUIText win = GameObject.Find("win").guiText;
        Assert.True(win.enabled);
        Assert.Equal("You lost! You haven't collected 3000", win.text);
        // killer.enable is static, so the loss is read from the type. The restart click sets it
        // back to true and the timer text back to 180.
        Assert.False(killer.enable);
        Assert.False(ball.GetComponent<zlock>().enabled);
        Assert.False(Container.GetComponent<instantiate>().enabled);
        Play.Host.Run("click restart");
        Assert.True(killer.enable);
        Assert.Equal("180", GameObject.Find("timer").guiText.text);
    }
}

/*
 * Each test starts a bare or named scene, adds single components by typed command, moves time on,
 * and then checks text, score, transforms or the loaded level. Play.Run starts a new host each
 * time, so one test can run several short scenarios in turn. ScoreManipulator.score is static, so
 * it carries from one run to the next, and the countdown test builds on that.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallBehaviourTests
{
    [Fact]
    public void Countdown3CountsDownAndLoadsLevel0()
    {
        string output = Play.Run("", "add t GUIText Countdown3\nwait 1\nshow");
        // One second after it starts, the text reads 48 seconds left; after 51 seconds level 0 is
        // loaded.
        Assert.Contains("t: Match All Cards For 5,000 Credits! Time left = 48 seconds", output);
        output = Play.Run("", "add t GUIText Countdown3\nwait 51");
        Assert.Contains("load level: 0", output);
        Assert.Equal("0", Application.loadedLevelName);
    }

    [Fact]
    public void CountdownsPayTheirCreditsWhenTimeIsUp()
    {
        // 100 + 5000 = 5100 after the first countdown ends.
        ScoreManipulator.score = 100;
        Play.Run("", "add t GUIText Countdown2\nset t.Countdown2.timeLeft 0.5\nwait 0.6");
        Assert.Equal(5100, ScoreManipulator.score);
        Assert.Equal("0", Application.loadedLevelName);
        // In the cards scene the same countdown leaves the credits at 5100, while level 0 is still
        // loaded.
        Play.Run("cards", "add t GUIText Countdown2\nset t.Countdown2.timeLeft 0.5\nwait 0.6");
        Assert.Equal(5100, ScoreManipulator.score);
        Assert.Equal("0", Application.loadedLevelName);

        // howMuchIWillPlus3 is added when time runs out: 5100 + 700 = 5800 is saved and "lep" is
        // loaded; the sa variant then adds 200 for 6000 and loads "lepsa".
        Play.Run("", "add t GUIText Countdownlepwin\nset t.Countdownlepwin.howMuchIWillPlus3 700\nset t.Countdownlepwin.timeLeft 0.5\nwait 0.6");
        Assert.Equal(5800, ScoreManipulator.score);
        Assert.Equal(5800, PreviewLabs.PlayerPrefs.GetInt("score", 0));
        Assert.Equal("lep", Application.loadedLevelName);

        Play.Run("", "add t GUIText Countdownlepwinsa\nset t.Countdownlepwinsa.howMuchIWillPlus3 200\nset t.Countdownlepwinsa.timeLeft 0.5\nwait 0.6");
        Assert.Equal(6000, ScoreManipulator.score);
        Assert.Equal("lepsa", Application.loadedLevelName);
    }

    [Fact]
    public void BonusScoreShowsItsCreditsAndAddsToThePlayers()
    {
        ScoreManipulator.score = 10;
        // updateScoreBy 30 raises the player's credits from 10 to 40, while the label reads
        // "Credits: 200".
        string output = Play.Run("", "add b GUIText Bonus_Score\nsend b updateScoreBy 30\nwait 0.1\nshow");
        Assert.Contains("b: Credits: 200", output);
        Assert.Equal(40, ScoreManipulator.score);
    }

    [Fact]
    public void SpinTiltAndFlowMoveBySeconds()
    {
        // Over one second, the spin turns 90 degrees on y and its z tilt of 45 returns to 0, a
        // tilt of 0.5 moves x to -5, and the flow's texture offset reaches 10 on y.
        Play.Run("", "add spin ObjectSpin\nset spin.ObjectSpin.DegreesY 90\nadd tilt accelorometer\ntilt 0.5\nadd flow MeshRenderer SlotSpeedFlow");
        Host.Named("spin").transform.localRotation = Quaternion.Euler(0, 0, 45);
        Play.Host.Wait(1);
        Assert.Equal(0, Host.Named("spin").transform.rotation.eulerAngles.z, 1);
        Assert.Equal(90, Host.Named("spin").transform.rotation.eulerAngles.y, 1);
        Assert.Equal(-5, Host.Named("tilt").transform.position.x, 1);
        Assert.Equal(10, Host.Named("flow").renderer.sharedMaterial.GetTextureOffset("_MainTex").y, 1);
        // A last run sets the tilt back to 0 before the test ends.
        Play.Run("", "tilt 0");
    }

    [Fact]
    public void TkFadesInThenOutAndLoadsLevel1()
    {
        // Alpha starts at 0.5 and reads 0.8 after one second; after two seconds it is still under
        // 0.95 with no level loaded, and after four BuildOrder[1] is loaded.
        Play.Run("", "add tk MeshRenderer tk\nset tk.MeshRenderer.sharedMaterial.color 1 1 1 0.5");
        Material m = Host.Named("tk").renderer.material;
        Play.Host.Wait(1);
        Assert.Equal(0.8f, m.color.a, 2);
        Play.Host.Wait(1);
        Assert.True(m.color.a < 0.95f);
        Assert.Equal("", Application.loadedLevelName);
        Play.Host.Wait(2);
        Assert.Equal(Engine.BuildOrder[1], Application.loadedLevelName);
    }

    [Fact]
    public void MenuBackAndRestartLoadTheirLevels()
    {
        // The MAIN MENU button loads "0Menu", BackButton loads BuildOrder[0], and restart reloads
        // "2", after which the added object r is gone.
        Play.Run("", "add i Intro\ngui MAIN MENU");
        Assert.Equal("0Menu", Application.loadedLevelName);
        Play.Run("2", "add back BoxCollider BackButton\nclick back");
        Assert.Equal(Engine.BuildOrder[0], Application.loadedLevelName);
        Play.Run("2", "add r BoxCollider restart\nclick r");
        Assert.Equal("2", Application.loadedLevelName);
        Assert.DoesNotContain(Engine.Objects, g => g.name == "r");
    }

    [Fact]
    public void DestroyOnStartGoesAndGuiSetsItsText()
    {
        // d is gone at once; g keeps a font size of 12 in white, while h takes the size 20 and red
        // that were set.
        Play.Run("", "add d DestroyOnStart\nadd g GUIText gui\nadd h GUIText gui\nset h.gui.fontSize 20\nset h.gui.fontColor 1 0 0 1\nwait 0.1");
        Assert.DoesNotContain(Engine.Objects, g => g.name == "d");
        Assert.Equal(12, Play.Get<GUIText>("g").fontSize);
        Assert.Equal(Color.white, Play.Get<GUIText>("g").material.color);
        Assert.Equal(20, Play.Get<GUIText>("h").fontSize);
        Assert.Equal(Color.red, Play.Get<GUIText>("h").material.color);
    }

    [Fact]
    public void OpenByButtonTogglesTheMenuAndTheTimeScale()
    {
        // Escape turns off the MenuWindow, on the same object or reached through MenuObject, and
        // sets timeScale to 0; with no MenuWindow a message is logged and two presses leave
        // timeScale at 1.
        Play.Run("", "add m MenuWindow OpenByButton\nkey escape");
        Assert.False(Play.Get<MenuWindow>("m").enabled);
        Assert.Equal(0, Time.timeScale);
        Play.Run("", "add m MenuWindow\nadd o OpenByButton\nset o.OpenByButton.MenuObject m\nkey escape");
        Assert.False(Play.Get<MenuWindow>("m").enabled);
        Assert.Equal(0, Time.timeScale);
        string output = Play.Run("", "add n OpenByButton\nkey escape\nkey escape");
        Assert.Contains("log: Sorry but there no MenuWindow script", output);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Counts the gesture callbacks it receives.
    /// </summary>
    class CountingListener : Listener
    {
        public int pinches, drags;
        public override void OnPinch(float val) { pinches++; }
        public override void OnDragging(DragInfo dir) { drags++; }
    }

    [Fact]
    public void ListenerReceivesGesturesOnlyWhileEnabled()
    {
        Play.Run("", "");
        CountingListener l = new GameObject("l").AddComponent<CountingListener>();
        Gesture.Pinch(1.5f);
        Gesture.Drag(new DragInfo());
        // Each gesture is sent once before and once after disabling, so counts of 1 show the
        // disabled listener got nothing.
        l.enabled = false;
        Gesture.Pinch(1.5f);
        Gesture.Drag(new DragInfo());
        Assert.Equal(1, l.pinches);
        Assert.Equal(1, l.drags);
    }
}

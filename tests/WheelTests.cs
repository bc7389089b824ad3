/*
 * Tests the "wheel" bonus scene starting from 0 credits, using the pointer, segment objects, Cube
 * and pointRay. Wheel first moves Cube to 10,10,10 and then runs the test's commands, which can
 * move it back. Scores are read from the static score, the saved preferences and the pointer and
 * pointRay components.
 */
using UnityEngine;
using Xunit;

public class WheelTests
{
    static void Wheel(string commands)
    {
        ScoreManipulator.score = 0;
        Play.Run("wheel", "pos Cube 10 10 10\n" + commands);
    }

    [Fact]
    public void TheSegmentThePointerEnteredLastIsBankedTwelveSecondsAfterTheStop()
    {
        Wheel("wait 0.1");
        AudioSource music = Host.Named("pointer").GetComponents(typeof(AudioSource))[1] as AudioSource;
        Assert.Equal("wheelMusic", music.clip.name);
        Assert.True(music.loop && music.isPlaying);
        // The pointer moves through positions; at 4,0,0 its value is 500, and the later moves made
        // within one frame still end with 500 banked.
        Play.Host.Run("pos pointer 0 0 0");
        Play.Host.Run("wait 0.1");
        Play.Host.Run("pos pointer 4 0 0");
        Play.Host.Run("wait 0.1");
        Assert.Equal(500, Play.Get<SpinnerCollision>("pointer").ptsVal);
        Play.Host.Run("pos pointer 2 0 0");
        Play.Host.Run("pos pointer -3 3 0");
        Play.Host.Run("wait 0.1");
        Assert.True(Host.Named("pointer").audio.isPlaying);
        // At 11.8 seconds nothing is banked; by 12 seconds 500 is added, saved, and "bonus" is
        // loaded.
        Play.Host.Wait(11.8f);
        Assert.Equal(0, ScoreManipulator.score);
        Play.Host.Wait(0.2f);
        Assert.Equal(500, ScoreManipulator.score);
        Assert.Equal(500, PreviewLabs.PlayerPrefs.GetInt("score", 0));
        Assert.Equal("bonus", Application.loadedLevelName);
    }

    [Fact]
    public void ASegmentOverTheCubePaysTwiceItsValueEachFrame()
    {
        // With Cube at 4,0,-2 under segment3, 5000 credits are added within 0.1 seconds and only
        // segment3 plays its sound.
        Wheel("pos Cube 4 0 -2\nwait 0.1");
        Assert.Equal(5000, ScoreManipulator.score);
        Assert.Equal(5000, PreviewLabs.PlayerPrefs.GetInt("score", 0));
        Assert.True(Host.Named("segment3").audio.isPlaying);
        Assert.False(Host.Named("segment2").audio.isPlaying);
    }

    [Fact]
    public void GetScoreBanksTheSegmentAheadAndRepeatsItOnAMiss()
    {
        Wheel("send pointRay GetScore");
        Assert.Equal(200, ScoreManipulator.score);
        Play.Host.Run("pos pointRay 20 0 -5");
        // After moving pointRay away, GetScore again returns 200, yet the credits stay at 200.
        Assert.Equal(200, Play.Get<PointRay>("pointRay").GetScore());
        Assert.Equal(200, ScoreManipulator.score);
        Assert.Equal(200, PreviewLabs.PlayerPrefs.GetInt("score", 0));
    }
}

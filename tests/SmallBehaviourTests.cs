using UnityEngine;
using Xunit;

public class SmallBehaviourTests
{
    [Fact]
    public void Countdown3CountsDownAndLoadsLevel0()
    {
        string output = Play.Run("", "add t GUIText Countdown3\nwait 1\nshow");
        Assert.Contains("t: Match All Cards For 5,000 Credits! Time left = 48 seconds", output);
        output = Play.Run("", "add t GUIText Countdown3\nwait 51");
        Assert.Contains("load level: 0", output);
        Assert.Equal("0", Application.loadedLevelName);
    }
}

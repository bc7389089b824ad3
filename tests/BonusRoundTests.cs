/*
 * Plays the bonus scene with static score state set beforehand. It checks the columns laid out
 * under bonusRound, the credits and win meter texts after AddScore messages, and how the round
 * ends. ScoreManipulator.score and winmeter.winmeter2 are static, so they carry over between runs
 * unless they are reset, as here.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BonusRoundTests
{
    [Fact]
    public void TheRoundLaysOutItsColumnsCountsDownAndPays()
    {
        ScoreManipulator.score = 10;
        winmeter.winmeter2 = 0;
        string output = Play.Run("bonus", "wait 1\nshow");
        Transform round = Host.Named("bonusRound").transform;
        Assert.Equal(new[] { "Column 0", "Column 1", "Column 2", "Column 3" }, round.Cast<Transform>().Select(c => c.name).ToArray());
        // Both layouts fit x = 0.7 × ((n − 1)/2 − i) for column i of n: with 4 columns, column 0
        // sits at 1.05; with 3, the middle column sits at 0.
        Assert.Equal(new[] { 1.05f, 0.35f, -0.35f, -1.05f }, round.Cast<Transform>().Select(c => (float)System.Math.Round(c.localPosition.x, 3)).ToArray());
        Assert.Equal(new[] { 0, 1, 2, 3 }, round.Cast<Transform>().Select(c => c.GetComponent<ColumnScript>().columnIndex).ToArray());
        Assert.Contains("Credits Text: Credits : 10", output);
        // One second in, the text shows 49 seconds left, and 50 s later the round is over and
        // 0Menu is loaded.
        Assert.Contains("Jelly Text: Time Left: 49", output);

        // Two AddScore messages raise the win meter to 100 and the credits from 10 to 110, at 50
        // each, and the credits are saved under score.
        output = Play.Run("bonus", "wait 0.02\nsend bonusRound AddScore\nsend bonusRound AddScore\nwait 0.1\nshow");
        Assert.Contains("Score Text: Win Meter : 100", output);
        Assert.Contains("Credits Text: Credits : 110", output);
        Assert.Equal(100, winmeter.winmeter2);
        Assert.Equal(110, PreviewLabs.PlayerPrefs.GetInt("score", 0));

        GUIText text = Host.Named("bonusRound").guiText;
        Play.Host.Wait(50);
        Assert.Equal("Thanks for Playing!", text.text);
        Assert.Equal("0Menu", Application.loadedLevelName);
    }

    [Fact]
    public void AnOddNumberOfColumnsCentresTheMiddleOne()
    {
        Play.Run("bonus", "");
        // The column count is changed after the run has begun, and 0.02 s later there are three
        // columns.
        Host.Named("bonusRound").GetComponent<LevelStructure>().numberOfColumns = 3;
        Play.Host.Wait(0.02f);
        Assert.Equal(new[] { 0.7f, 0f, -0.7f }, Host.Named("bonusRound").transform.Cast<Transform>().Select(c => (float)System.Math.Round(c.localPosition.x, 3)).ToArray());
    }
}

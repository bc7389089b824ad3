/*
 * Checks the MemoryPuzzle board in the "puzzle" scene. Cards finds every object whose name holds
 * "-" and that has a "front" child, and Tile reads that child's texture offset. Two cards showing
 * the same offset are a pair, so grouping by Tile yields the pairs. Cards is searched again on
 * each use, so it always shows the board as rebuilt after Restart or a size change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MemoryPuzzleTests
{
    static GameObject[] Cards { get { return Engine.Objects.Where(g => g.name.Contains("-") && g.transform.FindChild("front") != null).ToArray(); } }

    static Vector2 Tile(GameObject card) { return card.transform.FindChild("front").renderer.material.mainTextureOffset; }

    [Fact]
    public void ClickingEveryPairSolvesThePuzzleAndLoadsLevel2()
    {
        Play.Run("puzzle", "wait 0.1", 3);
        Assert.Equal(12, Cards.Length);
        // Seed 3 builds twelve cards in which each offset appears exactly twice.
        Assert.All(Cards.GroupBy(Tile), tile => Assert.Equal(2, tile.Count()));
        foreach (var pair in Cards.GroupBy(Tile).ToList())
        {
            foreach (GameObject card in pair) Play.Host.Run("click " + card.name);
            // Three seconds is enough for a matched pair to become inactive.
            Play.Host.Wait(3);
            Assert.All(pair, card => Assert.False(card.active));
        }
        Assert.Equal("2", Application.loadedLevelName);
    }

    [Fact]
    public void AMismatchFlipsBackAndAClickMeanwhileIsPlayedAfter()
    {
        Play.Run("puzzle", "wait 0.1", 3);
        // next is a third card, clicked while the mismatch is still being handled.
        GameObject one = Cards[0], other = Cards.First(c => Tile(c) != Tile(one)), next = Cards.First(c => c != one && c != other);
        Play.Host.Run("click " + one.name);
        Play.Host.Run("click " + other.name);
        Play.Host.Wait(1.1f);
        // After 1.1 seconds the first card reads a y angle of 0 to one decimal place.
        Assert.Equal(0, one.transform.rotation.eulerAngles.y, 1);
        Play.Host.Wait(2);
        Play.Host.Run("click " + next.name);
        Play.Host.Wait(1.5f);
        Assert.True(one.active && other.active);
        // Once the mismatch has flipped back, both cards read 180 degrees, stay active and remain
        // under piecesContainer, while the click on next is held until afterwards and leaves it at
        // 0.
        Assert.Equal(180, one.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(180, other.transform.rotation.eulerAngles.y, 1);
        Assert.Equal("piecesContainer", one.transform.parent.name);
        Assert.Equal(0, next.transform.rotation.eulerAngles.y, 1);
    }

    [Fact]
    public void CheckedErrorsAreLoggedAndBuildNoBoard()
    {
        // Without a MemoryMain object in the scene, exactly one log line reports it as missing.
        string output = Play.Run("", "add board MemoryPuzzle\nwait 0.1");
        Assert.Single(output.Split('\n'), l => l == "error: MemoryMain (prefab) GameObject not added to scene!");
        // A layerMask of 40 makes MemoryMain invalid, and no piecesContainer is built.
        output = Play.Run("puzzle", "set MemoryMain.MemoryMain.layerMask 40\nwait 0.1");
        Assert.Single(output.Split('\n'), l => l == "error: MemoryMain (prefab) GameObject is not valid!");
        Assert.Null(GameObject.Find("piecesContainer"));
        Play.Run("puzzle", "");
        // Each size change sets off a rebuild: 1 by 4 logs the image error and builds no cards,
        // and 3 by 3 gives nine cards, an odd count, which logs the even-count error and leaves no
        // card active.
        Play.Get<MemoryPuzzle>("board").size = new Vector2(1, 4);
        Play.Host.Wait(0.1f);
        Assert.Contains("error: You need more than one image for a memorypuzzle", Play.Output.ToString());
        Assert.Empty(Cards);
        Play.Get<MemoryPuzzle>("board").size = new Vector2(3, 3);
        Play.Host.Wait(0.1f);
        Assert.Contains("error: You need an even count of memorycards", Play.Output.ToString());
        Assert.DoesNotContain(Cards, c => c.active);
    }

    [Fact]
    public void RestartOrANewSizeRebuildsAndReshuffles()
    {
        Play.Run("puzzle", "wait 0.1", 3);
        Vector3[] before = Cards.OrderBy(c => c.name).Select(c => c.transform.position).ToArray();
        // The seed is unchanged, yet Restart must move the cards to other positions.
        Play.Get<MemoryPuzzle>("board").Restart();
        Play.Host.Wait(0.1f);
        Assert.NotEqual(before, Cards.OrderBy(c => c.name).Select(c => c.transform.position).ToArray());
        Play.Get<MemoryPuzzle>("board").size = new Vector2(2, 3);
        Play.Host.Wait(0.1f);
        // A 2 by 3 board gives six active cards.
        Assert.Equal(6, Cards.Count(c => c.active));
        foreach (GameObject card in Cards.Where(c => c.active).GroupBy(Tile).First()) Play.Host.Run("click " + card.name);
        Play.Host.Wait(1.5f);
        // Restart is sent while a matched pair is still being handled; the new board must still
        // solve a pair and log no exception.
        Play.Host.Run("send board Restart");
        Play.Host.Wait(3);
        GameObject[] pair = Cards.Where(c => c.active).GroupBy(Tile).First().ToArray();
        foreach (GameObject card in pair) Play.Host.Run("click " + card.name);
        Play.Host.Wait(3);
        Assert.All(pair, card => Assert.False(card.active));
        Assert.DoesNotContain("exception", Play.Output.ToString());
    }
}

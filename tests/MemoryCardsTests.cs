/*
 * Plays the "cards" memory scene with seed 5 by clicking cards at their world positions. At builds
 * a click command at a card's position followed by a two-second wait. Each test splits the text
 * into lines and runs them one by one through Play.Host. Cards are grouped by name, since the two
 * cards of a pair share one.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class MemoryCardsTests
{
    static string At(GameObject card)
    {
        Vector3 p = card.transform.position;
        // The invariant culture writes 1.5 as "1.5", never "1,5", which would clash with the
        // commas that separate the coordinates.
        return string.Format(CultureInfo.InvariantCulture, "click {0},{1},{2}\nwait 2", p.x, p.y, p.z);
    }

    [Fact]
    public void ClickingEveryPairWinsAndLoadsLevel2()
    {
        Play.Run("cards", "wait 2", 5);
        // A cloned card is shown with "reveal" at two seconds and turned with "hide" at four
        // seconds, when its shadow plane is also switched on.
        GameObject dealt = GameObject.FindGameObjectsWithTag("Cards").First(c => c.name.EndsWith("(Clone)"));
        Assert.Equal("reveal", dealt.animation.lastPlayed);
        Assert.False(GameObject.Find("shadowPlane(Clone)").renderer.enabled);
        Play.Host.Wait(2);
        Assert.Equal("hide", dealt.animation.lastPlayed);
        Assert.True(GameObject.Find("shadowPlane(Clone)").renderer.enabled);
        Assert.Null(dealt.GetComponent<cardReveal>());
        Assert.Null(GameObject.Find("allCards"));
        // Ten names with two cards each and twenty distinct positions mean every pair lies on
        // separate spots.
        var pairs = GameObject.FindGameObjectsWithTag("Cards").GroupBy(c => c.name).ToList();
        Assert.Equal(10, pairs.Count);
        Assert.All(pairs, p => Assert.Equal(2, p.Count()));
        Assert.Equal(20, pairs.SelectMany(p => p).Select(c => c.transform.position).Distinct().Count());
        cardSelection selection = Camera.main.GetComponent<cardSelection>();
        GameObject first = pairs[0].First();
        Play.Host.Run("click " + first.name);
        Play.Host.Wait(0.3f);
        Assert.Equal("reveal", first.animation.lastPlayed);
        // While a card is revealed, its sibling shadow plane is hidden.
        Assert.False(first.transform.parent.GetComponentsInChildren(typeof(MeshRenderer)).Cast<MeshRenderer>().Single(r => r.name == "shadowPlane(Clone)").enabled);
        // The second card is clicked by position; the match removes both cards, leaving 18.
        foreach (string line in At(pairs[0].Last()).Split('\n')) Play.Host.Run(line);
        Assert.Equal(18, selection.cardsLeft);
        Assert.Null(GameObject.Find(first.name));
        Assert.Equal("poof(Clone)", GameObject.Find("poof(Clone)").name);
        foreach (var pair in pairs.Skip(1))
            foreach (GameObject card in pair)
                foreach (string line in At(card).Split('\n')) Play.Host.Run(line);
        Assert.Equal(0, selection.cardsLeft);
        Assert.True(selection.winGUI.gameObject.active);
        // Clearing the board shows the win GUI with the match sound at pitch 0.5, and level "2"
        // follows three seconds later.
        Assert.Equal(0.5f, selection.matchSound.pitch);
        Play.Host.Wait(3);
        Assert.Equal("2", Application.loadedLevelName);
    }

    [Fact]
    public void AMismatchTurnsBothCardsBack()
    {
        Play.Run("cards", "wait 4", 5);
        GameObject[] cards = GameObject.FindGameObjectsWithTag("Cards");
        GameObject one = cards[0], other = cards.First(c => c.name != one.name);
        cardSelection selection = Camera.main.GetComponent<cardSelection>();
        // Clicking one card twice must not count as a pair; after the mismatch both cards are
        // hidden again, every renderer is back on and none are removed.
        foreach (string line in (At(one) + "\n" + At(one) + "\n" + At(other)).Split('\n')) Play.Host.Run(line);
        Assert.Equal(20, selection.cardsLeft);
        Assert.Equal("hide", one.animation.lastPlayed);
        Assert.Equal("hide", other.animation.lastPlayed);
        Assert.All(new[] { one, other }, c => Assert.True(c.transform.parent.GetComponentsInChildren(typeof(MeshRenderer)).Cast<MeshRenderer>().All(r => r.enabled)));
        Assert.Null(selection.matchOne);
        Assert.Equal(20, GameObject.FindGameObjectsWithTag("Cards").Length);
    }
}

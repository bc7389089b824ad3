/*
 * Plays the BJ scene with fixed seeds and checks bets, money, card totals, dealer draws and
 * payouts. These are read from the show output, from computer_script on the object Bet, and from
 * PlayerPrefs. The outcome cases imply a starting balance of 500, since a bet of 100 ends at 600,
 * 400 or 500. Card reads a dealt card by reflection from two fields, named after the hand with
 * Type and Number added, on a component found on BG by its type name.
 */
using UnityEngine;
using Xunit;

public class BlackjackTests
{
    static string Hand(int seed, string commands)
    {
        // PlayerPrefs.values is static and outlives a run, so it is emptied first;
        // ChipsNeedTheMoneyAndStopAtTheDeal empties it itself so that it can set money before its
        // run.
        UnityEngine.PlayerPrefs.values.Clear();
        return Play.Run("BJ", commands, seed);
    }

    static computer_script Table { get { return Play.Get<computer_script>("Bet"); } }

    static string Card(string script, string hand)
    {
        Component c = Host.Named("BG").GetComponent(script);
        // Gives the type and the number joined by one space, which the dealer-card tests split
        // apart again.
        return c.GetType().GetField(hand + "Type").GetValue(c) + " " + c.GetType().GetField(hand + "Number").GetValue(c);
    }

    [Fact]
    public void AHandGoesFromTheChipsToTheReload()
    {
        string output = Hand(3, "click 50\nclick 25\nwait 0.1\nshow");
        // The two chip clicks make a bet of 30 and leave 470 of the 500.
        Assert.Contains("GUIbet: BET 30", output);
        Assert.Contains("GUImoney: MONEY 470", output);
        output = Hand(3, "click 50\nclick 25\nclick Bet\nwait 0.1\nshow");
        Assert.Contains("GUIplayer: 13", output);
        Assert.Contains("GUIdealer: 3", output);
        // Dealing gives the first card's clone a texture and brings in the dealer's second card as
        // "secondCard DEalerDelate(Clone)", while the player's second card exists exactly once.
        Assert.NotNull(GameObject.Find("firstCard(Clone)").renderer.material.mainTexture);
        Assert.NotNull(GameObject.Find("secondCard DEalerDelate(Clone)"));
        Assert.Single(Engine.Objects, g => g.name == "secondCard(Clone)");
        Assert.DoesNotContain("exception", output);
        output = Hand(3, "click 50\nclick 25\nclick Bet\nwait 0.1\nclick Stand\nwait 1\nshow\nwait 2.5\nshow");
        Assert.Contains("GUIplayer: LOSE", output);
        Assert.Contains("load level: BJ", output);
        Assert.Equal(470, UnityEngine.PlayerPrefs.GetInt("money"));
        // Only the output after the last level load is searched, so the 470 checked here is the
        // one the reloaded scene shows.
        Assert.Contains("GUImoney: MONEY 470", output.Substring(output.LastIndexOf("level: BJ")));
    }

    [Fact]
    public void ChipsNeedTheMoneyAndStopAtTheDeal()
    {
        UnityEngine.PlayerPrefs.values.Clear();
        UnityEngine.PlayerPrefs.SetInt("money", 120);
        // With 120, the first 100 chip is taken, and neither the second 100 nor the 50 changes the
        // bet, which leaves 20.
        Play.Run("BJ", "click 100\nclick 100\nclick 50\nwait 0.1", 1);
        Assert.Equal(100, Table.bet);
        Assert.Equal(20, Table.money);
        // Once Bet has dealt, a chip click no longer raises the bet.
        Hand(1, "click 100\nclick Bet\nwait 0.1\nclick 25\nwait 0.1");
        Assert.Equal(100, Table.bet);
    }

    [Fact]
    public void CardsCountTheirValueAndAcesDropToOne()
    {
        Hand(1, "");
        ScriptBJ player = Play.Get<ScriptBJ>("BG");
        // The hand fields are set directly: an ace (number 1) and a 13 make 21, so the 13 counts
        // 10 and the ace counts 11.
        player.playerHandType = 1; player.playerHandNumber = 1;
        player.secondplayerHandType = 2; player.secondplayerHandNumber = 13;
        Play.Host.Wait(0.1f);
        Assert.Equal(21, Table.totalPoint);
        // A third card of 5 would make 26 with the ace at 11, so the ace drops to 1: 1 + 10 + 5 =
        // 16.
        Play.Get<thirdCardScript>("BG").thirdPlayerHandNumber = 5;
        Play.Host.Wait(0.1f);
        Assert.Equal(16, Table.totalPoint);
        // A 12 also counts 10, and the ace is already at 1, so 16 + 10 = 26.
        Play.Get<fourthCard>("BG").fourthPlayerHandNumber = 12;
        Play.Host.Wait(0.1f);
        Assert.Equal(26, Table.totalPoint);
    }

    [Fact]
    public void TheDealerDrawsUnderSeventeenUntilAhead()
    {
        // With seed 1 the dealer holds 16 against the player's 12 and draws no third card; with
        // seed 2 the dealer ends at 17 with a third card.
        Hand(1, "click 100\nclick Bet\nwait 0.1\nclick Stand\nwait 1");
        Assert.Equal(12, Table.totalPoint);
        Assert.Equal(16, Table.totalDelaerPoint);
        Assert.Null(GameObject.Find("thirdCardDealer(Clone)"));
        Hand(2, "click 100\nclick Bet\nwait 0.1\nclick Stand\nwait 1");
        Assert.Equal(17, Table.totalDelaerPoint);
        Assert.NotNull(GameObject.Find("thirdCardDealer(Clone)"));
    }

    [Fact]
    public void BetAgainHitsAndDoubleDealsOneCardThenTheDealer()
    {
        // Clicking Bet after the deal takes a third card and leaves the bet at 100.
        Hand(1, "click 100\nclick Bet\nwait 0.1\nclick Bet\nwait 0.1");
        Assert.NotNull(GameObject.Find("thirdCard(Clone)"));
        Assert.Equal(100, Table.bet);
        // Double takes another 100 (bet 200, money 300), deals exactly one card and brings in
        // "secondCard DEaler(Clone)". The win then pays 300 + 2 × 200 = 700 once 2.5 s have
        // passed.
        Hand(1, "click 100\nclick Bet\nwait 0.1\nclick Double\nwait 1");
        Assert.Equal(200, Table.bet);
        Assert.Equal(300, Table.money);
        Assert.NotNull(GameObject.Find("thirdCard(Clone)"));
        Assert.Null(GameObject.Find("fourthCard(Clone)"));
        Assert.NotNull(GameObject.Find("secondCard DEaler(Clone)"));
        Assert.True(Table.win);
        Play.Host.Wait(2.5f);
        Assert.Equal(700, UnityEngine.PlayerPrefs.GetInt("money"));
    }

    [Theory]
    [InlineData(6, "WINNER!", 600)]
    [InlineData(1, "LOSE", 400)]
    [InlineData(24, "PUSH", 500)]
    [InlineData(43, "WINNER!", 600)]
    public void OutcomesPayAndSaveTheMoney(int seed, string shown, int money)
    {
        // A bet of 100 from 500 ends at 600, 400 or 500, is saved to PlayerPrefs, and BJ is loaded
        // again.
        string output = Hand(seed, "click 100\nclick Bet\nwait 0.1\nclick Stand\nwait 1\nshow\nwait 2.5");
        Assert.Contains("GUIplayer: " + shown, output);
        Assert.Equal(money, UnityEngine.PlayerPrefs.GetInt("money"));
        Assert.Equal("BJ", Application.loadedLevelName);
    }

    [Fact]
    public void AHandDecidedDuringAPausePaysOnce()
    {
        // Seed 6 wins, as in the outcome cases. Stand is clicked between two escape presses, and
        // the money must still be 600, not 700.
        Hand(6, "add p OpenByButton\nclick 100\nclick Bet\nwait 0.1\nkey escape\nclick Stand\nwait 1\nkey escape\nwait 2.5");
        Assert.Equal(600, UnityEngine.PlayerPrefs.GetInt("money"));
    }

    [Theory]
    [InlineData("thirdCardDealerScript", "makeThe3rd", "thirdCardDealer", "thirdDealerHand")]
    [InlineData("fifthDealerCardScript", "MakeThe5th", "fifthCardDealer", "fifthDealerHand")]
    [InlineData("sixthDealerCardScript", "MakeThe6th", "sixthCardDealer", "sixthDealerHand")]
    [InlineData("seventhDealerCardScript", "MakeThe7th", "seventhCardDealer", "seventhDealerHand")]
    public void ADealerCardThatALaterCardRepeatsIsDealtAgain(string script, string request, string card, string hand)
    {
        // The set command raises the script's request flag so that the dealer card is dealt; then
        // its texture name and its drawn type and number are read.
        Hand(1, "click 100\nclick Bet\nwait 0.1\nset BG." + script + "." + request + " true\nwait 0.1");
        string shown = GameObject.Find(card + "(Clone)").renderer.material.mainTexture.name;
        string[] drawn = Card(script, hand).Split(' ');
        // The player's seventh card is given that same type and number, after which the dealer
        // card must be present again with another texture.
        Play.Host.Run("set BG.seventhCard.seventhPlayerHandType " + drawn[0]);
        Play.Host.Run("set BG.seventhCard.seventhPlayerHandNumber " + drawn[1]);
        Play.Host.Wait(0.2f);
        GameObject again = GameObject.Find(card + "(Clone)");
        Assert.NotNull(again);
        Assert.NotEqual(shown, again.renderer.material.mainTexture.name);
    }

    [Theory]
    [InlineData(10, "firstDealerCard", "firstDealerHand", "thirdCardDealerScript", "thirdDealerHand")]
    [InlineData(14, "fifthDealerCardScript", "fifthDealerHand", "sixthDealerCardScript", "sixthDealerHand")]
    public void ADealerCardIsNeverAnEarlierDealerCard(int seed, string earlier, string earlierHand, string later, string laterHand)
    {
        // Seed 10 compares the first dealer card with the third, and seed 14 compares the fifth
        // with the sixth. The flags are raised in the order in which the cards come.
        Hand(seed, "click 100\nclick Bet\nwait 0.1\nset BG.thirdCardDealerScript.makeThe3rd true\nset BG.fifthDealerCardScript.MakeThe5th true\nwait 0.1\nset BG.sixthDealerCardScript.MakeThe6th true\nwait 0.1");
        Assert.NotEqual(Card(earlier, earlierHand), Card(later, laterHand));
    }
}

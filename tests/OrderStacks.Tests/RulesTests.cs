/*
 * Checks each game's rules directly on GameMode, built by GamePreparationPage.createGameMode so
 * that each game gets the same piles and deck as in the app. Cards are written as text: Parse
 * reads a plain number as a Card and n/d as a FractionCard. Loaded deals a loaded game to two
 * players and returns the first of them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OrderStacks.model;
using OrderStacks.model.card;
using OrderStacks.model.card.cardType;
using OrderStacks.model.gameActions.abstractRules;
using OrderStacks.Resx;
using OrderStacks.view;
using Xunit;

namespace OrderStacks.Tests
{
    public class RulesTests
    {
        static Card Frac(int n, int d) => new FractionCard(new Fraction(n, d));

        /// "30" or "4.5" is a card, "1/3" a fraction card.
        static Card Parse(string text)
        {
            string[] parts = text.Split('/');
            // Invariant culture makes "4.5" read with a dot in any locale.
            return parts.Length == 2 ? Frac(int.Parse(parts[0]), int.Parse(parts[1])) : new Card(decimal.Parse(text, CultureInfo.InvariantCulture));
        }

        static List<Card> Cards(string texts) => texts.Split(' ').Select(Parse).ToList();

        static (GameMode, Player) Loaded(int game)
        {
            GameMode mode = GamePreparationPage.createGameMode(game);
            List<Player> players = new List<Player> { new Player("a"), new Player("b") };
            mode.load(2, players);
            return (mode, players[0]);
        }

        // Games: 0 classic, 1 decimal, 2 fraction. The hand: a card laid by order on a rising stack, one laid back by the game's own step, one refused.
        [Theory]
        [InlineData(0, "30 20 5")]
        [InlineData(1, "4.5 4.3 2")]
        [InlineData(1, "4.5 3.5 2")]
        [InlineData(2, "1/3 1/6 1/5")]
        public void EachGameLaysRefusesAndEndsTurns(int game, string cards)
        {
            (GameMode mode, Player player) = Loaded(game);
            List<Card> hand = player.CardList;
            hand.Clear();
            hand.AddRange(Cards(cards));
            List<Card> played = new List<Card>();

            // With the classic hand 30 20 5, 30 goes on stack 0 and one card is too few to end the
            // turn; the laid card is expected to have left the hand, so hand[1] is 5, which is
            // refused, and hand[0] is 20, ten below 30, which is laid.
            Assert.True(mode.playCard(hand[0].Value, hand, 0, player, played));
            Assert.False(mode.endTurn(hand, played, player));
            Assert.Equal(AppResources.StrCardPlayedLessThanTwo, mode.Message);
            Assert.False(mode.playCard(hand[1].Value, hand, 0, player, played));
            Assert.Equal(AppResources.StrWrongStack, mode.Message);
            Assert.True(mode.playCard(hand[0].Value, hand, 0, player, played));
            Assert.Same(played[1], mode.Piles.getStack(0).Peek());

            // Two laid cards end the turn but not the game: the message is emptied, played is
            // cleared and the hand is refilled to the 7 dealt for two players.
            Assert.False(mode.endTurn(hand, played, player));
            Assert.Equal("", mode.Message);
            Assert.Empty(played);
            Assert.Equal(7, hand.Count);
        }
    
        [Theory]
        [InlineData(1, 8)]
        [InlineData(2, 7)]
        [InlineData(5, 6)]
        public void HandsAreDealtFullAndSorted(int nbPlayer, int handSize)
        {
            List<Player> players = Enumerable.Range(1, nbPlayer).Select(i => new Player("p" + i)).ToList();
            // In the classic game one player gets 8 cards, two get 7 and five get 6, each hand
            // sorted by value.
            GamePreparationPage.createGameMode(0).load(nbPlayer, players);
            foreach (Player player in players)
            {
                Assert.Equal(handSize, player.CardList.Count);
                Assert.Equal(player.CardList.OrderBy(card => card.Value), player.CardList);
            }
        }

        [Theory]
        [InlineData("1/6", "1/3", true)]
        [InlineData("1/3", "1/6", true)]
        [InlineData("1/4", "3/4", true)]
        [InlineData("2/3", "3/4", false)]
        [InlineData("0/1", "1/2", false)]
        public void IsMultipleEitherWayRound(string a, string b, bool multiple)
        {
            // isMultiple is checked both ways round: 1/6 and 1/3 in either order, and 1/4 with
            // 3/4, are multiples; 2/3 with 3/4 and 0/1 with 1/2 are not.
            Assert.Equal(multiple, ((FractionCard)Parse(a)).Fraction.isMultiple(((FractionCard)Parse(b)).Fraction));
        }

        // Tops: rising stacks on rise, falling stacks on fall. A stuck pair ends the game, even when
        // one of its cards fits two stacks; one last card that fits, or a hand of several cards a
        // step away from the tops, does not.
        [Theory]
        [InlineData(0, "98", "2", "50 60", "88", "88 12 50")]
        [InlineData(1, "9.8", "0.2", "0.1 5", "9.5", "9.7 9.6 9.5 5")]
        [InlineData(2, "1/2", "1/5", "1/4 2/9", "2/5", "1/4 1/6 1/8 2/5 3/5 3/10")]
        public void EachGameEndsWhenTheHandIsStuck(int game, string rise, string fall, string stuck, string lastCard, string steps)
        {
            (GameMode mode, Player player) = Loaded(game);
            for (int i = 0; i < 4; i++)
            {
                // Stacks 0 and 1 take the rise top and stacks 2 and 3 the fall top. In the classic
                // row, 50 and 60 fit neither 98 nor 2 nor ten from them, 88 is ten below 98, and
                // 88 and 12 are each a step from a top.
                mode.Piles.getStack(i).Push(Parse(i < 2 ? rise : fall));
            }
            int ends = 0;
            mode.EndGame += (source, args) => ends++;

            mode.TestEndGame(Cards(stuck));
            Assert.Equal(1, ends);
            mode.TestEndGame(Cards(lastCard));
            mode.TestEndGame(Cards(steps));
            // Only the stuck hand raised EndGame, so the count stays at one.
            Assert.Equal(1, ends);
        }
    }
}

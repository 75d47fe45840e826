/*
 * Drives LocalGameManager through whole classic turns: each test builds a game from the fields,
 * replaces hands with SetHand, lays cards with joue, then checks what endTurn returns, who plays
 * next and the end message. xUnit makes a new instance for each test, so the deck, piles and
 * players start fresh every time.
 */
using System.Collections.Generic;
using OrderStacks.model;
using OrderStacks.model.card;
using OrderStacks.model.deck;
using OrderStacks.model.gameActions.classic;
using OrderStacks.model.manager;
using OrderStacks.model.piles;
using OrderStacks.Resx;
using Xunit;

namespace OrderStacks.Tests
{
    public class GameFlowTests
    {
        ClassicDeck deck = new ClassicDeck();
        Piles piles = new Piles(new Card(1), new Card(100));
        Player first = new Player("Player 1");
        Player second = new Player("Player 2");

        LocalGameManager NewGame(params Player[] players)
        {
            Parametreur parametreur = new Parametreur(new GameModeClassic(this.piles, this.deck));
            foreach (Player player in players)
            {
                parametreur.AddPlayer(player);
            }
            return new LocalGameManager(parametreur);
        }

        static void SetHand(Player player, params decimal[] values)
        {
            player.CardList.Clear();
            foreach (decimal value in values)
            {
                player.CardList.Add(new Card(value));
            }
        }

        [Fact]
        public void ATurnPassesToTheNextPlayerWithAFullHand()
        {
            LocalGameManager game = NewGame(this.first, this.second);
            Assert.Same(this.first, game.CurrentPlayer);
            SetHand(this.first, 50, 60, 70);

            // Laying 50 then 60 on stack 0 leaves one of three cards; after endTurn the hand is
            // refilled to 7 and the turn passes.
            Assert.True(game.joue(50, 0));
            Assert.True(game.joue(60, 0));
            Assert.False(game.endTurn());

            Assert.Same(this.second, game.CurrentPlayer);
            Assert.Equal(7, this.first.CardList.Count);
            Assert.Null(game.EndMessage);
        }

        [Fact]
        public void TheGameIsLostWhenTheNextPlayerIsStuck()
        {
            LocalGameManager game = NewGame(this.first, this.second);
            string passedOn = null;
            game.EndGame += (source, args) => passedOn = game.EndMessage;
            for (int i = 0; i < 4; i++)
            {
                // Stacks 0 and 1 get 90, stacks 2 and 3 get 10. After 95 and 5 are laid, the
                // second player's 50 and 60 neither pass a top nor sit ten from one, so endTurn
                // ends the game and the handler sees StrLose.
                this.piles.getStack(i).Push(new Card(i < 2 ? 90 : 10));
            }
            SetHand(this.first, 95, 5);
            SetHand(this.second, 50, 60);

            game.joue(95, 0);
            game.joue(5, 2);
            Assert.True(game.endTurn());
            Assert.Equal(AppResources.StrLose, passedOn);
        }

        [Fact]
        public void TheGameIsWonWhenEveryHandIsEmpty()
        {
            LocalGameManager game = NewGame(this.first);
            // With the deck empty no hand is refilled, so laying both cards leaves every hand
            // empty and endTurn reports a win.
            while (this.deck.size() > 0)
            {
                this.deck.removeAt(0);
            }
            SetHand(this.first, 50, 60);

            game.joue(50, 0);
            game.joue(60, 1);
            Assert.True(game.endTurn());
            Assert.Equal(AppResources.StrWin, game.EndMessage);
        }
    }
}

/*
 * For the decimal rule, decides when a turn may close and whether the current player still has
 * enough playable cards. end accepts the turn once the hand is empty or at least two cards were
 * played in it, and otherwise leaves an error message for the game mode to show. tryToFindSoluce
 * builds the list of playable cards on a copy of the hand. It first takes cards one step from a
 * stack top, then chains further cards off those, and finally adds any leftover card that follows
 * a stack's direction or passes a chained card. testEndGame turns that list into a verdict.
 */
using System;
using System.Collections.Generic;


/// \brief Classe représentant l'action de terminer son tour pour la règle de jeu des Décimales
namespace OrderStacks.model.gameActions.decimals
{
    public class TerminerSonTourDecimal : abstractRules.TerminerSonTour
    {
        /// \brief Le constructeur de la classe TerminerSonTourDecimal
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public TerminerSonTourDecimal(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {

        }
        /// \brief La méthode permettant de terminer son tour
        /// \param CurrentHand : la main du joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si il peut terminer son tour, faux dans le cas contraire
        public override bool end(List<card.Card> CurrentHand, List<card.Card> CurrentCardPlayed)
        {
            // An empty hand closes the turn even with fewer than two cards played, for example
            // when a one-card hand was just emptied.
            if (CurrentHand.Count == 0 || CurrentCardPlayed.Count >= 2)
            {
                return true;
            }
            this.ErrorMessage = Resx.AppResources.StrCardPlayedLessThanTwo;
            return false;
        }

        /// \brief La méthode permettant de trouver les cartes jouables de la main du joueur
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        protected override void tryToFindSoluce(List<card.Card> playableCard, List<card.Card> CurrentHand)
        {
            int playableDownSize = 0;
            int playableUpSize = 0;
            // The search works on this copy, so CurrentHand itself is never changed here.
            List<card.Card> hand = new List<card.Card>();
            List<card.Card> playableDownCard = new List<card.Card>();
            List<card.Card> playableUpCard = new List<card.Card>();
            CurrentHand.ForEach(
                delegate (card.Card card)
                {
                    hand.Add(card);
                });

            hand.ForEach(delegate (card.Card card)
            {
                for (int i = 0; i<this.ListOrderedStacks.Size; i++)
                {
                    // A card exactly 1, 0.1, 0.2 or 0.3 above a top goes to playableDownCard, and
                    // one that far below goes to playableUpCard, whatever the stack's direction.
                    // On a top of 4.5, 4.7 goes to playableDownCard, 4.4 to playableUpCard, and
                    // 5.2 to neither.
                    if (card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + 1) == 0 ||
                    card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + new decimal(0.1)) == 0 ||
                    card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + new decimal(0.2)) == 0 ||
                    card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + new decimal(0.3)) == 0)
                    {
                        // A card that matches several stacks is added once per stack, so these
                        // lists may hold duplicates.
                        playableDownCard.Add(card);
                    }
                    else if (card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - 1) == 0 ||
                        card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - new decimal(0.1)) == 0 ||
                        card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - new decimal(0.2)) == 0 ||
                        card.Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - new decimal(0.3)) == 0)
                    {
                        playableUpCard.Add(card);
                    }
                }
            });

            // Found cards leave the copy so later passes only test cards not yet placed; a
            // duplicate's second Remove finds nothing and does nothing.
            playableDownCard.ForEach(delegate (card.Card card)
            {
                hand.Remove(card);
            });
            playableUpCard.ForEach(delegate (card.Card card)
            {
                hand.Remove(card);
            });
            // The sizes start at 0, so the loop runs only if the first step found a card. It stops
            // once a pass adds nothing to either list or the copy is empty, and each pass that
            // continues has removed at least one card.
            while ((playableDownCard.Count > playableDownSize || playableUpCard.Count > playableUpSize) && hand.Count > 0)
            {
                playableDownSize = playableDownCard.Count;
                playableUpSize = playableUpCard.Count;
                hand.ForEach(delegate (card.Card card)
                {
                    // A card also counts when it is one step from a card already found, as it can be laid on it.
                    for (int i = 0; i < playableDownCard.Count; i++)
                    {
                        // The list's Count is read again on each iteration, so a card added in
                        // this pass can already extend the chain. On a top of 4.5, a found 4.7
                        // lets 4.8 join, and then 5.8 may join as well.
                        if (card.Value.CompareTo(playableDownCard[i].Value + 1) == 0 ||
                        card.Value.CompareTo(playableDownCard[i].Value + new decimal(0.1)) == 0 ||
                        card.Value.CompareTo(playableDownCard[i].Value + new decimal(0.2)) == 0 ||
                        card.Value.CompareTo(playableDownCard[i].Value + new decimal(0.3)) == 0)
                        {
                            playableDownCard.Add(card);
                        }
                    }
                    for (int i = 0; i < playableUpCard.Count; i++)
                    {
                        if (card.Value.CompareTo(playableUpCard[i].Value - 1) == 0 ||
                        card.Value.CompareTo(playableUpCard[i].Value - new decimal(0.1)) == 0 ||
                        card.Value.CompareTo(playableUpCard[i].Value - new decimal(0.2)) == 0 ||
                        card.Value.CompareTo(playableUpCard[i].Value - new decimal(0.3)) == 0)
                        {
                            playableUpCard.Add(card);
                        }
                    }
                });

                // Only the entries added in this pass, from the saved sizes onward, are taken out
                // of the copy.
                for (int i = playableDownSize; i < playableDownCard.Count; i++)
                {
                    hand.Remove(playableDownCard[i]);
                }
                for (int i = playableUpSize; i < playableUpCard.Count; i++)
                {
                    hand.Remove(playableUpCard[i]);
                }
            }

            // A card found on several stacks, or in both lists, is counted once.
            playableDownCard.ForEach(delegate (card.Card card)
            {
                if (!playableCard.Contains(card))
                {
                    playableCard.Add(card);
                }
            });
            playableUpCard.ForEach(delegate (card.Card card)
            {
                if (!playableCard.Contains(card))
                {
                    playableCard.Add(card);
                }
            });
            // played is shared by every call of the delegate and is reset at its end, so each
            // leftover card starts from false.
            bool played = false;
            hand.ForEach(delegate (card.Card card)
            {
                for (int i = 0; i < ListOrderedStacks.Size; i++)
                {
                    // Stacks in the lower half ascend and those in the upper half descend, using
                    // the same split as the decimal play action. With Size 4, stacks 0 and 1 take
                    // higher cards and stacks 2 and 3 take lower ones.
                    if (i < ListOrderedStacks.Size * 0.5)
                    {
                        if (card.Value > ListOrderedStacks.getStack(i).Peek().Value)
                        {
                            // break stops at the first stack that takes the card. A leftover card
                            // is no longer in either chain list, so it is added only once.
                            playableCard.Add(card);
                            played = true;
                            break;
                        }
                    }
                    else
                    {
                        if (card.Value < ListOrderedStacks.getStack(i).Peek().Value)
                        {
                            playableCard.Add(card);
                            played = true;
                            break;
                        }
                    }
                }
                if (!played)
                {
                    // A leftover card still counts when it is higher than any card in
                    // playableDownCard.
                    for (int i = 0; i < playableDownCard.Count; i++)
                    {
                        if (card.Value > playableDownCard[i].Value)
                        {
                            playableCard.Add(card);
                            played = true;
                            break;
                        }
                    }
                }
                if (!played)
                {
                    // A leftover card still counts when it is lower than any card in
                    // playableUpCard.
                    for (int i = 0; i < playableUpCard.Count; i++)
                    {
                        if (card.Value < playableUpCard[i].Value)
                        {
                            playableCard.Add(card);
                            played = true;
                            break;
                        }
                    }
                }
                played = false;
            });
        }

        /// \brief La méthode permettant de tester si des cartes peuvent encore être joué
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        /// \return un booléen, vrai si au moins une carte a pu être jouée, faux dans le cas contraire
        protected override bool testEndGame(List<card.Card> playableCard, List<card.Card> CurrentHand)
        {
            // A lone card is tested directly against every stack, both by direction and by the
            // eight step offsets, and the first match keeps the game going.
            if (CurrentHand.Count == 1)
            {
                for (int i = 0; i < ListOrderedStacks.Size; i++)
                {
                    if (i < ListOrderedStacks.Size * 0.5)
                    {
                        if (CurrentHand[0].Value > ListOrderedStacks.getStack(i).Peek().Value)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (CurrentHand[0].Value < ListOrderedStacks.getStack(i).Peek().Value)
                        {
                            return true;
                        }
                    }
                    if (CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + 1) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + new decimal(0.1)) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + new decimal(0.2)) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value + new decimal(0.3)) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - 1) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - new decimal(0.1)) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - new decimal(0.2)) == 0 ||
                    CurrentHand[0].Value.CompareTo(ListOrderedStacks.getStack(i).Peek().Value - new decimal(0.3)) == 0)
                    {
                        return true;
                    }
                }
            }
            // Otherwise the game goes on only when at least two cards are playable, the same
            // minimum that end asks for before a turn can close.
            if (playableCard.Count < 2)
            {
                return false;
            }
            return true;
        }
    }
}

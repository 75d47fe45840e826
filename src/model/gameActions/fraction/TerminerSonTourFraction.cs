using System;
using System.Collections.Generic;

/// \brief Classe représentant l'action de terminer son tour pour la règle de jeu Fraction
namespace OrderStacks.model.gameActions.fraction
{
    public class TerminerSonTourFraction : abstractRules.TerminerSonTour
    {
        /// \brief Le constructeur de la classe TerminerSonTourFraction
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public TerminerSonTourFraction(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {

        }
        /// \brief La méthode permettant de terminer son tour
        /// \param CurrentHand : la main du joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si il peut terminer son tour, faux dans le cas contraire
        public override bool end(List<card.Card> CurrentHand, List<card.Card> CurrentCardPlayed)
        {
            // A turn may end once two cards were played this turn, or at once when the hand is
            // empty.
            if (CurrentHand.Count == 0 || CurrentCardPlayed.Count >= 2)
            {
                return true;
            }
            this.ErrorMessage = Resx.AppResources.StrCardPlayedLessThanTwo;
            return false;
        }

        /// \brief La méthode permettant de tester si des cartes peuvent encore être joué
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        /// \return un booléen, vrai si au moins une carte a pu être jouée, faux dans le cas contraire
        protected override bool testEndGame(List<card.Card> playableCard, List<card.Card> CurrentHand)
        {
            // With one card left, the game goes on if that card fits any stack by order or by
            // multiple.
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
                    if (((card.cardType.FractionCard)CurrentHand[0]).Fraction.isMultiple(((card.cardType.FractionCard)ListOrderedStacks.getStack(i).Peek()).Fraction))
                    {
                        return true;
                    }
                }
            }
            // Otherwise at least two playable cards are needed, matching the two-card minimum to
            // end a turn.
            if (playableCard.Count < 2)
            {
                return false;
            }
            return true;
        }
        /// \brief La méthode permettant de trouver les cartes jouables de la main du joueur
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        protected override void tryToFindSoluce(List<card.Card> playableCard, List<card.Card> CurrentHand)
        {
            // playableMultipleSize holds the list size before each pass, so the loop stops once a
            // pass adds nothing.
            int playableMultipleSize = 0;
            // Works on a copy so the player's real hand is never changed.
            List<card.Card> hand = new List<card.Card>();
            List<card.Card> playableMultipleCard = new List<card.Card>();
            CurrentHand.ForEach(
                delegate(card.Card card)
                {
                    hand.Add(card);
                });

            // A card that is a multiple of several stack tops is added once only.
            hand.ForEach(delegate (card.Card card)
            {
                for (int i = 0; i < this.ListOrderedStacks.Size; i++)
                {
                    if (((card.cardType.FractionCard)card).Fraction.isMultiple(((card.cardType.FractionCard)ListOrderedStacks.getStack(i).Peek()).Fraction))
                    {
                        playableMultipleCard.Add(card);
                        break;
                    }
                }
            });
            
            playableMultipleCard.ForEach(delegate (card.Card card)
            {
                hand.Remove(card);
            });

            // Repeats while the last pass found new cards and unclassified cards remain.
            while (playableMultipleCard.Count > playableMultipleSize && hand.Count > 0)
            {
                playableMultipleSize = playableMultipleCard.Count;
                hand.ForEach(delegate (card.Card card)
                {
                    // A card also counts when it is a multiple of a card found in an earlier pass, as it can be laid on it.
                    for (int i = 0; i < playableMultipleSize; i++)
                    {
                        if (((card.cardType.FractionCard)card).Fraction.isMultiple(((card.cardType.FractionCard)playableMultipleCard[i]).Fraction))
                        {
                            playableMultipleCard.Add(card);
                            break;
                        }
                    }
                });

                // Only the cards added in this pass are taken out of the working hand.
                for (int i = playableMultipleSize; i < playableMultipleCard.Count; i++)
                {
                    hand.Remove(playableMultipleCard[i]);
                }
            }

            playableMultipleCard.ForEach(delegate (card.Card card)
            {
                playableCard.Add(card);
            });

            // played is reset at the end of each card so every card is judged on its own.
            bool played = false;
            hand.ForEach(delegate (card.Card card)
            {
                for (int i = 0; i < ListOrderedStacks.Size; i++)
                {
                    // Same half split as in play: lower indexes rise, upper indexes fall.
                    if (i < ListOrderedStacks.Size * 0.5)
                    {
                        if (card.Value > ListOrderedStacks.getStack(i).Peek().Value)
                        {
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
                    // A remaining card also counts if it is higher than a card already found
                    // playable by multiple.
                    for(int i = 0; i < playableMultipleCard.Count; i++)
                    {
                        if (card.Value > playableMultipleCard[i].Value)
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
    }
}

using System;
using System.Collections.Generic;

/// \brief Classe représentant l'action de jouer une carte propre à la règles de jeu Fraction
namespace OrderStacks.model.gameActions.fraction
{
    public class JouerUneCarteFraction : abstractRules.JouerUneCarte
    {
        /// \brief Le constructeur de la classe JouerUneCarteFraction
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public JouerUneCarteFraction(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {

        }

        /// \brief La méthode qui jouer une carte
        /// \param valueCard : la valeur de la carte jouée
        /// \param CurrentHand : la main du joueur
        /// \param orderedStackSelected : la pile où la carte sera jouée
        /// \param player : le joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        public override bool play(decimal valueCard, List<card.Card> CurrentHand, int orderedStackSelected, Player player, List<card.Card> CurrentCardPlayed)
        {
            // Only the first card in the hand whose value equals valueCard is considered; a match
            // with a bad stack index is refused with StrCantGetStack.
            foreach (card.Card crd in CurrentHand)
            {
                if (valueCard.CompareTo(crd.Value) == 0)
                {
                    // A stack index outside 0 to Size-1 is rejected before getStack is called.
                    if (orderedStackSelected >= 0 && orderedStackSelected < this.ListOrderedStacks.Size)
                    {
                        bool valid;
                        // Stacks in the lower half of the index range are treated as rising and
                        // the rest as falling; with four stacks, indexes 0 and 1 rise and 2 and 3
                        // fall.
                        if (orderedStackSelected < ListOrderedStacks.Size * 0.5)
                        {
                            this.ErrorMessage = null;
                            valid = this.Rule(crd, this.ListOrderedStacks.getStack(orderedStackSelected), true, player, CurrentCardPlayed);
                        }
                        else
                        {
                            this.ErrorMessage = null;
                            valid = this.Rule(crd, this.ListOrderedStacks.getStack(orderedStackSelected), false, player, CurrentCardPlayed);
                        }
                        // The card leaves the hand only after Rule accepted it, and the method
                        // returns right away, so the foreach never continues over the changed
                        // list.
                        if (valid == true)
                        {
                            CurrentHand.Remove(crd);
                        }
                        return valid;
                    }
                    else
                    {
                        this.ErrorMessage = Resx.AppResources.StrCantGetStack;
                        return false;
                    }
                }
            }
            this.ErrorMessage = Resx.AppResources.StrCardDoesntExist;

            return false;
        }
        /// \brief La méthode pour jouer une carte représentant la règle de la fraction
        /// \param card : la carte jouée
        /// \param stack : la pile choisi
        /// \param bottomUp : booléen représentant si la pile est croissante ou décroissante
        /// \param player : le joueur jouant la carte
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        protected override bool Rule(card.Card card, Stack<card.Card> stack, bool bottomUp, Player player, List<card.Card> CurrentCardPlayed)
        {
            // The normal ordering rule is tried first; the multiple rule below is only reached
            // when the card goes the wrong way for this stack.
            if (bottomUp == true && card.Value > stack.Peek().Value || bottomUp == false && card.Value < stack.Peek().Value)
            {
                // OldCard keeps the previous top so the caller can see what was covered.
                this.OldCard = stack.Peek();
                player.joue(card);
                CurrentCardPlayed.Add(card);
                stack.Push(card);
                return true;
            }
            // Both the played card and the top of the stack are cast to FractionCard, so every
            // card used with this rule set must be a FractionCard or the cast throws.
            if (((card.cardType.FractionCard)card).Fraction.isMultiple(((card.cardType.FractionCard)stack.Peek()).Fraction))
            {
                this.OldCard = stack.Peek();
                player.joue(card);
                CurrentCardPlayed.Add(card);
                stack.Push(card);
                return true;
            }
            this.ErrorMessage = Resx.AppResources.StrWrongStack;
            return false;
        }
    }
}

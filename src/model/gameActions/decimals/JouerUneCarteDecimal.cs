using System;
using System.Collections.Generic;


/// \brief Classe représentant l'action de jouer une carte propre à la règles de jeu des Décimales
namespace OrderStacks.model.gameActions.decimals
{
    public class JouerUneCarteDecimal : abstractRules.JouerUneCarte
    {
        /// \brief Le constructeur de la classe JouerUneCarteDecimal
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public JouerUneCarteDecimal(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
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
                    if (orderedStackSelected >= 0 && orderedStackSelected < this.ListOrderedStacks.Size)
                    {
                        bool valid;
                        // Stacks in the lower half of the index range rise and the rest fall; with
                        // four stacks, 0 and 1 rise and 2 and 3 fall.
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
                        // The card is removed only when accepted, and the method returns at once,
                        // so the foreach does not go on over the changed list.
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
        /// \brief La méthode pour jouer une carte représentant la règle de la décimal
        /// \param card : la carte jouée
        /// \param stack : la pile choisi
        /// \param bottomUp : booléen représentant si la pile est croissante ou décroissante
        /// \param player : le joueur jouant la carte
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        protected override bool Rule(card.Card card, Stack<card.Card> stack, bool bottomUp, Player player, List<card.Card> CurrentCardPlayed)
        {
            // The normal ordering rule is tried first.
            if (bottomUp == true && card.Value > stack.Peek().Value || bottomUp == false && card.Value < stack.Peek().Value)
            {
                this.OldCard = stack.Peek();
                player.joue(card);
                CurrentCardPlayed.Add(card);
                stack.Push(card);
                return true;
            }
            // A card may also go the wrong way when it is 0.1, 0.2, 0.3 or 1 from the top in
            // either direction; on a top of 4.5, 4.2, 4.8, 3.5 and 5.5 are accepted. Decimal
            // comparison keeps these steps exact.
            if (card.Value.CompareTo(stack.Peek().Value - 1) == 0 ||
                card.Value.CompareTo(stack.Peek().Value + 1) == 0 ||
                card.Value.CompareTo(stack.Peek().Value - new decimal(0.1)) == 0 ||
                card.Value.CompareTo(stack.Peek().Value + new decimal(0.1)) == 0 ||
                card.Value.CompareTo(stack.Peek().Value - new decimal(0.2)) == 0 ||
                card.Value.CompareTo(stack.Peek().Value + new decimal(0.2)) == 0 ||
                card.Value.CompareTo(stack.Peek().Value - new decimal(0.3)) == 0 ||
                card.Value.CompareTo(stack.Peek().Value + new decimal(0.3)) == 0)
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

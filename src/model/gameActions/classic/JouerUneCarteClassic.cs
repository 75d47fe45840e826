using System;
using System.Collections.Generic;

/// \brief Classe représentant l'action de jouer une carte propre à la règles de jeu classique
namespace OrderStacks.model.gameActions.classic
{
    public class JouerUneCarteClassic : abstractRules.JouerUneCarte
    {
        /// \brief Le constructeur de la classe JouerUneCarteClassic
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public JouerUneCarteClassic(piles.Piles ListOrderedStacks) : base(ListOrderedStacks )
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
            // Only the first card in the hand matching valueCard is considered; a match with a bad
            // stack index is refused with StrCantGetStack.
            foreach (card.Card crd in CurrentHand)
            {
                if (valueCard.CompareTo(crd.Value) == 0)
                {
                    if(orderedStackSelected >= 0 && orderedStackSelected < this.ListOrderedStacks.Size)
                    {
                        bool valid;
                        // Stacks in the lower half of the index range rise and the rest fall.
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
                        if(valid == true)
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
        /// \brief La méthode pour jouer une carte représentant la règle classique
        /// \param card : la carte jouée
        /// \param stack : la pile choisi
        /// \param bottomUp : booléen représentant si la pile est croissante ou décroissante
        /// \param player : le joueur jouant la carte
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        protected override bool Rule(card.Card card, Stack<card.Card> stack, bool bottomUp, Player player, List<card.Card> CurrentCardPlayed)
        {
            // A card must follow the stack's direction, or be exactly 10 above or below the top in
            // either direction; on a top of 35, both 25 and 45 are accepted on any stack.
            if (bottomUp && card.Value.CompareTo(stack.Peek().Value) > 0 || !bottomUp && card.Value.CompareTo(stack.Peek().Value) < 0 || card.Value.CompareTo(stack.Peek().Value - new decimal(10)) == 0 || card.Value.CompareTo(stack.Peek().Value + new decimal(10)) == 0)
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

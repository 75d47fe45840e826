using System.Collections.Generic;

namespace OrderStacks.model.gameActions.abstractRules
{
    /// \brief Classe représentant l'action de piocher des cartes
    public abstract class Piocher : GameAction
    {
        /// \brief Le constructeur de la classe Piocher
        /// \param ListOrderedStacks : les piles de cartes à ordre
        protected Piocher(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {
        }

        /// \brief La méthode de piocher des cartes
        /// \param CurrentHand : la main du joueur
        /// \param deck : la pioche
        /// \param player : le joueur piochant des cartes
        /// \param nbMaxCard : le nombre maximum de cartes dans la main d'un joueur
        public abstract void pioche(List<card.Card> CurrentHand, deck.Deck deck, Player player, int nbMaxCard);
    }
}

using System.Collections.Generic;

namespace OrderStacks.model.gameActions.abstractRules
{
    /// \brief Classe représentant l'action de terminer son tour
    public abstract class TerminerSonTour : GameAction
    {
        /// \brief Le constructeur de la classe TerminerSonTour
        /// \param ListOrderedStacks : les piles de cartes à ordre
        protected TerminerSonTour(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {
        }

        /// \brief La méthode permettant de terminer son tour
        /// \param CurrentHand : la main du joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si il peut terminer son tour, faux dans le cas contraire
        public abstract bool end(List<card.Card> CurrentHand, List<card.Card> CurrentCardPlayed);

        /// \brief La méthode permettant de tester si le joueur peut encore jouer
        /// \param CurrentHand : la main du joueur
        /// \return un booléen, vrai si des cartes peuvent encore être jouées, faux dans le cas contraire
        public bool Test(List<card.Card> CurrentHand)
        {
            List<card.Card> playableCard = new List<card.Card>();
            this.tryToFindSoluce(playableCard, CurrentHand);
            return this.testEndGame(playableCard, CurrentHand);
        }

        /// \brief La méthode permettant de trouver les cartes jouables de la main du joueur
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        protected abstract void tryToFindSoluce(List<card.Card> playableCard, List<card.Card> CurrentHand);

        /// \brief La méthode permettant de tester si des cartes peuvent encore être joué
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        /// \return un booléen, vrai si au moins une carte a pu être jouée, faux dans le cas contraire
        protected abstract bool testEndGame(List<card.Card> playableCard, List<card.Card> CurrentHand);
    }
}

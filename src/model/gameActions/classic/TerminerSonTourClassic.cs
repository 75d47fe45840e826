using System.Collections.Generic;

/// \brief Classe représentant l'action de terminer son tour pour la règle de jeu classique
namespace OrderStacks.model.gameActions.classic
{
    public class TerminerSonTourClassic : abstractRules.TerminerSonTour
    {
        /// \brief Le constructeur de la classe TerminerSonTourClassic
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public TerminerSonTourClassic(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {

        }
        /// \brief La méthode permettant de terminer son tour
        /// \param CurrentHand : la main du joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si il peut terminer son tour, faux dans le cas contraire
        public override bool end(List<card.Card> CurrentHand, List<card.Card> CurrentCardPlayed)
        {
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
            // Une carte est jouable si elle suit l'ordre d'une pile, ou si elle est à 10 de son sommet.
            CurrentHand.ForEach(delegate (card.Card card)
            {
                for (int i = 0; i < this.ListOrderedStacks.Size; i++)
                {
                    decimal top = this.ListOrderedStacks.getStack(i).Peek().Value;
                    if ((i < this.ListOrderedStacks.Size * 0.5 ? card.Value > top : card.Value < top) || card.Value == top - 10 || card.Value == top + 10)
                    {
                        playableCard.Add(card);
                        break;
                    }
                }
            });
        }

        /// \brief La méthode permettant de tester si des cartes peuvent encore être joué
        /// \param playableCard : les cartes jouables
        /// \param CurrentHand : la main du joueur
        /// \return un booléen, vrai si au moins une carte a pu être jouée, faux dans le cas contraire
        protected override bool testEndGame(List<card.Card> playableCard, List<card.Card> CurrentHand)
        {
            // Avec une seule carte en main, il suffit qu'elle soit jouable ; sinon il en faut deux.
            return playableCard.Count >= 2 || CurrentHand.Count == 1 && playableCard.Count == 1;
        }
    }
}

using System.Collections.Generic;

namespace OrderStacks.model.gameActions.abstractRules
{
    /// \brief Classe représentant l'action de jouer une carte
    public abstract class JouerUneCarte : GameAction
    {
        /// \brief L'ancienne carte du sommet de la pile où la dernière carte a été jouée
        public card.Card OldCard { get; set; }

        /// \brief Le constructeur de la classe JouerUneCarte
        /// \param ListOrderedStacks : les piles de cartes à ordre
        protected JouerUneCarte(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {
        }

        /// \brief La méthode qui jouer une carte
        /// \param valueCard : la valeur de la carte jouée
        /// \param CurrentHand : la main du joueur
        /// \param orderedStackSelected : la pile où la carte sera jouée
        /// \param player : le joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        public abstract bool play(decimal valueCard, List<card.Card> CurrentHand, int orderedStackSelected, Player player, List<card.Card> CurrentCardPlayed);

        /// \brief La méthode pour jouer une carte selon la règle du jeu
        /// \param card : la carte jouée
        /// \param stack : la pile choisi
        /// \param bottomUp : booléen représentant si la pile est croissante ou décroissante
        /// \param player : le joueur jouant la carte
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        protected abstract bool Rule(card.Card card, Stack<card.Card> stack, bool bottomUp, Player player, List<card.Card> CurrentCardPlayed);
    }
}

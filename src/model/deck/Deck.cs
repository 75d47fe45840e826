using System.Collections.Generic;

/// \brief Namespace de la pioche
namespace OrderStacks.model.deck
{
    /// \brief Classe représentant la pioche ; chaque règle de jeu la remplit de ses cartes
    public abstract class Deck
    {
        protected List<card.Card> deck = new List<card.Card>();

        /// \brief La méthode qui donne le nombre de cartes de la pioche
        /// \return le nombre de cartes
        public int size()
        {
            return this.deck.Count;
        }

        /// \brief La méthode qui donne une carte de la pioche
        /// \param index : l'indice de la carte
        /// \return la carte demandée
        public card.Card getCard(int index)
        {
            return this.deck[index];
        }

        /// \brief La méthode qui retire une carte de la pioche
        /// \param index : l'indice de la carte
        public void removeAt(int index)
        {
            this.deck.RemoveAt(index);
        }
    }
}

using System.Collections.Generic;

namespace OrderStacks.model
{
    /// \brief Classe représentant un joueur et sa main
    public class Player
    {
        /// \brief Le pseudo du joueur
        public string Pseudo { get; private set; }

        /// \brief La main du joueur
        public List<card.Card> CardList { get; private set; } = new List<card.Card>();

        /// \brief Le constructeur de la classe Player
        /// \param pseudo : le pseudo du joueur
        public Player(string pseudo)
        {
            this.Pseudo = pseudo;
        }

        /// \brief La méthode qui ajoute une carte piochée à la main du joueur
        /// \param card : la carte piochée
        public void pioche(card.Card card)
        {
            this.CardList.Add(card);
        }

        /// \brief La méthode qui retire une carte jouée de la main du joueur
        /// \param card : la carte jouée
        public void joue(card.Card card)
        {
            this.CardList.Remove(card);
        }
    }
}

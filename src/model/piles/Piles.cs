using System.Collections.Generic;

/// \brief Namespace des piles de cartes à ordre
namespace OrderStacks.model.piles
{
    /// \brief Classe représentant les quatre piles à ordre : la première moitié croissante, la seconde décroissante
    public class Piles
    {
        private List<Stack<card.Card>> ListOrderedStacks = new List<Stack<card.Card>>();

        /// \brief Le nombre de piles
        public int Size
        {
            get { return this.ListOrderedStacks.Count; }
        }

        /// \brief Le constructeur de la classe Piles
        /// \param bottomCard : la carte de départ des piles croissantes
        /// \param topCard : la carte de départ des piles décroissantes
        public Piles(card.Card bottomCard, card.Card topCard)
        {
            for (int i = 0; i < 4; i++)
            {
                this.ListOrderedStacks.Add(new Stack<card.Card>());
                this.ListOrderedStacks[i].Push(i < 2 ? bottomCard : topCard);
            }
        }

        /// \brief La méthode qui donne une pile
        /// \param i : l'indice de la pile
        /// \return la pile demandée
        public Stack<card.Card> getStack(int i)
        {
            return this.ListOrderedStacks[i];
        }
    }
}

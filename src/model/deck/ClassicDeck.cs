namespace OrderStacks.model.deck
{
    /// \brief Classe représentant la pioche de la règle classique : les cartes de 2 à 99
    public class ClassicDeck : Deck
    {
        /// \brief Le constructeur de la classe ClassicDeck
        public ClassicDeck()
        {
            for (int i = 2; i <= 99; i++)
            {
                this.deck.Add(new card.Card(i));
            }
        }
    }
}

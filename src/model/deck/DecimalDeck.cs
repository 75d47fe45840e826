namespace OrderStacks.model.deck
{
    /// \brief Classe représentant la pioche de la règle des décimales : les cartes de 0.1 à 9.9 par pas de 0.1
    public class DecimalDeck : Deck
    {
        /// \brief Le constructeur de la classe DecimalDeck
        public DecimalDeck()
        {
            for (int i = 1; i <= 99; i++)
            {
                this.deck.Add(new card.Card(i / 10m));
            }
        }
    }
}

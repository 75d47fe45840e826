namespace OrderStacks.model.deck
{
    /// \brief Classe représentant la pioche de la règle des fractions : les fractions n/d irréductibles avec 1 <= n < d <= 12
    public class FractionDeck : Deck
    {
        /// \brief Le constructeur de la classe FractionDeck
        public FractionDeck()
        {
            for (int denominator = 2; denominator <= 12; denominator++)
            {
                for (int numerator = 1; numerator < denominator; numerator++)
                {
                    if (this.gcd(numerator, denominator) == 1)
                    {
                        this.deck.Add(new card.cardType.FractionCard(new Fraction(numerator, denominator)));
                    }
                }
            }
        }

        /// \brief La méthode qui calcule le plus grand commun diviseur
        /// \return le plus grand commun diviseur de a et b
        private int gcd(int a, int b)
        {
            return b == 0 ? a : this.gcd(b, a % b);
        }
    }
}

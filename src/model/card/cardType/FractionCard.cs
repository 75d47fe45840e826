/// \brief Namespace des types de cartes particuliers
namespace OrderStacks.model.card.cardType
{
    /// \brief Classe représentant une carte portant une fraction
    public class FractionCard : Card
    {
        /// \brief La fraction de la carte
        public Fraction Fraction { get; private set; }

        /// \brief Le constructeur de la classe FractionCard
        /// \param fraction : la fraction de la carte, dont la valeur est celle de la carte
        public FractionCard(Fraction fraction) : base(fraction.Value)
        {
            this.Fraction = fraction;
        }

        /// \brief Le texte de la carte, sous la forme "n/d"
        /// \return la fraction en texte
        public override string ToString()
        {
            return this.Fraction.Numerator + "/" + this.Fraction.Denominator;
        }
    }
}

/// \brief Namespace du modèle du jeu
namespace OrderStacks.model
{
    /// \brief Classe représentant une fraction
    public class Fraction
    {
        /// \brief Le numérateur de la fraction
        public int Numerator { get; private set; }

        /// \brief Le dénominateur de la fraction
        public int Denominator { get; private set; }

        /// \brief La valeur de la fraction
        public decimal Value
        {
            get { return (decimal)this.Numerator / this.Denominator; }
        }

        /// \brief Le constructeur de la classe Fraction
        /// \param numerator : le numérateur
        /// \param denominator : le dénominateur
        public Fraction(int numerator, int denominator)
        {
            this.Numerator = numerator;
            this.Denominator = denominator;
        }

        /// \brief La méthode qui teste si une des deux fractions vaut un nombre entier de fois l'autre
        /// \param fraction : l'autre fraction
        /// \return un booléen, vrai si une fraction est un multiple de l'autre, faux dans le cas contraire ou si l'une vaut zéro
        public bool isMultiple(Fraction fraction)
        {
            if (this.Numerator == 0 || fraction.Numerator == 0)
            {
                return false;
            }
            // a/b divisé par c/d vaut (a*d)/(b*c) : un entier quand b*c divise a*d.
            long thisOverOther = (long)this.Numerator * fraction.Denominator;
            long otherOverThis = (long)this.Denominator * fraction.Numerator;
            return thisOverOther % otherOverThis == 0 || otherOverThis % thisOverOther == 0;
        }
    }
}

/// \brief Namespace des cartes du jeu
namespace OrderStacks.model.card
{
    /// \brief Classe représentant une carte numérotée
    public class Card
    {
        /// \brief La valeur de la carte
        public decimal Value { get; protected set; }

        /// \brief Le constructeur de la classe Card
        /// \param value : la valeur de la carte
        public Card(decimal value)
        {
            this.Value = value;
        }

        /// \brief Le texte de la carte, sa valeur
        /// \return la valeur de la carte en texte
        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}

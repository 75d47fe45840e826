/// \brief Namespace des classes abstraites des règles de jeu
namespace OrderStacks.model.gameActions.abstractRules
{
    /// \brief Classe représentant ce que partagent les actions d'une règle de jeu
    public abstract class GameAction
    {
        /// \brief Les piles de cartes à ordre
        protected piles.Piles ListOrderedStacks { get; set; }

        /// \brief Le message d'erreur de la dernière action refusée
        public string ErrorMessage { get; set; }

        /// \brief Le constructeur de la classe GameAction
        /// \param ListOrderedStacks : les piles de cartes à ordre
        protected GameAction(piles.Piles ListOrderedStacks)
        {
            this.ListOrderedStacks = ListOrderedStacks;
        }
    }
}

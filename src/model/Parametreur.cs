using System.Collections.Generic;

namespace OrderStacks.model
{
    /// \brief Classe représentant les paramètres d'une partie : la règle de jeu et les joueurs
    public class Parametreur
    {
        /// \brief La règle de jeu choisie
        public gameActions.abstractRules.GameMode GameMode { get; private set; }

        /// \brief Les joueurs, dans l'ordre où ils jouent
        public List<Player> players { get; private set; } = new List<Player>();

        /// \brief Le nombre de joueurs
        public int NbPlayer
        {
            get { return this.players.Count; }
        }

        /// \brief Le constructeur de la classe Parametreur
        /// \param gameMode : la règle de jeu choisie
        public Parametreur(gameActions.abstractRules.GameMode gameMode)
        {
            this.GameMode = gameMode;
        }

        /// \brief La méthode qui ajoute un joueur à la partie
        /// \param player : le joueur
        public void AddPlayer(Player player)
        {
            this.players.Add(player);
        }

        /// \brief La méthode qui charge la règle de jeu et distribue les mains
        public void Prepare()
        {
            this.GameMode.load(this.NbPlayer, this.players);
        }
    }
}

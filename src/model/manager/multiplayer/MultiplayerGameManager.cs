using System;
using System.Collections.Generic;

/// \brief Namespace du déroulement d'une partie à plusieurs joueurs
namespace OrderStacks.model.manager.multiplayer
{
    /// \brief Classe gérant le déroulement d'une partie : les tours des joueurs et la fin de partie
    public class MultiplayerGameManager
    {
        protected Parametreur parametreur;

        /// \brief Le joueur dont c'est le tour
        public Player CurrentPlayer { get; private set; }

        /// \brief Les cartes jouées pendant le tour
        public List<card.Card> CurrentCardPlayed { get; private set; } = new List<card.Card>();

        /// \brief Le résultat de la partie, gagnée ou perdue, une fois celle-ci finie
        public string EndMessage { get; private set; }

        /// \brief Les piles de cartes à ordre
        public piles.Piles ListOrderedStacks
        {
            get { return this.parametreur.GameMode.Piles; }
        }

        /// \brief Le message de la dernière action de la règle de jeu
        public string Message
        {
            get { return this.parametreur.GameMode.Message; }
        }

        /// \brief L'évènement levé à la fin de la partie, pour l'écran de jeu
        public event EventHandler EndGame;

        /// \brief Le constructeur de la classe MultiplayerGameManager, qui charge la partie
        /// \param parametreur : les paramètres de la partie
        public MultiplayerGameManager(Parametreur parametreur)
        {
            this.parametreur = parametreur;
            parametreur.Prepare();
            this.CurrentPlayer = parametreur.players[0];
            parametreur.GameMode.PlayerChanged += this.OnPlayerChanged;
            parametreur.GameMode.EndGame += this.OnEndGame;
        }

        /// \brief La méthode qui joue une carte du joueur courant
        /// \param valueCard : la valeur de la carte jouée
        /// \param orderedStackSelected : la pile choisie
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        public bool joue(decimal valueCard, int orderedStackSelected)
        {
            return this.parametreur.GameMode.playCard(valueCard, this.CurrentPlayer.CardList, orderedStackSelected, this.CurrentPlayer, this.CurrentCardPlayed);
        }

        /// \brief La méthode qui termine le tour du joueur courant
        /// \return un booléen, vrai si la partie est finie, faux dans le cas contraire
        public bool endTurn()
        {
            return this.parametreur.GameMode.endTurn(this.CurrentPlayer.CardList, this.CurrentCardPlayed, this.CurrentPlayer);
        }

        /// \brief La méthode qui passe le tour au joueur suivant ayant encore des cartes, puis teste la fin de partie
        /// \param source : la règle de jeu
        /// \param args : les arguments de l'évènement
        protected void OnPlayerChanged(object source, EventArgs args)
        {
            List<Player> players = this.parametreur.players;
            int current = players.IndexOf(this.CurrentPlayer);
            for (int i = 1; i <= players.Count; i++)
            {
                Player next = players[(current + i) % players.Count];
                if (next.CardList.Count > 0)
                {
                    this.CurrentPlayer = next;
                    break;
                }
            }
            this.parametreur.GameMode.TestEndGame(this.CurrentPlayer.CardList);
        }

        /// \brief La méthode qui retient le résultat de la partie et le transmet à l'écran de jeu
        /// \param source : la règle de jeu
        /// \param args : les arguments de l'évènement
        protected void OnEndGame(object source, EventArgs args)
        {
            this.EndMessage = this.parametreur.players.TrueForAll(player => player.CardList.Count == 0) ? Resx.AppResources.StrWin : Resx.AppResources.StrLose;
            this.EndGame?.Invoke(this, args);
        }
    }
}

using System;
using System.Collections.Generic;

namespace OrderStacks.model.gameActions.abstractRules
{
    /// \brief Classe représentant une règle de jeu : ses actions, ses piles et sa pioche
    public abstract class GameMode
    {
        /// \brief Les actions de la règle : piocher, jouer une carte, terminer son tour
        protected List<GameAction> gameActions = new List<GameAction>();
        protected deck.Deck deck;
        protected int nbMaxCard;
        protected bool end;

        /// \brief Les piles de cartes à ordre
        public piles.Piles Piles { get; private set; }

        /// \brief Le message de la dernière action
        public string Message { get; set; } = "";

        /// \brief L'évènement levé au changement de joueur
        public event EventHandler PlayerChanged;

        /// \brief L'évènement levé à la fin de la partie
        public event EventHandler EndGame;

        /// \brief Le constructeur de la classe GameMode
        /// \param piles : les piles de cartes à ordre
        /// \param deck : la pioche
        protected GameMode(piles.Piles piles, deck.Deck deck)
        {
            this.Piles = piles;
            this.deck = deck;
        }

        /// \brief La méthode qui définit le nombre maximum de cartes dans la main d'un joueur
        /// \param nbPlayer : le nombre de joueur
        protected void defineNbMaxCard(int nbPlayer)
        {
            switch (nbPlayer)
            {
                case 1:
                    this.nbMaxCard = 8;
                    break;
                case 2:
                    this.nbMaxCard = 7;
                    break;
                default:
                    this.nbMaxCard = 6;
                    break;
            }
        }

        /// \brief La méthode qui distribue une main pleine à chaque joueur
        /// \param players : la liste des joueurs
        protected void distribueCard(List<Player> players)
        {
            players.ForEach(player => this.pioche(player.CardList, player));
        }

        /// \brief La méthode qui trie les cartes par valeur croissante
        /// \param cards : les cartes à trier
        /// \param low : l'indice de début
        /// \param high : l'indice de fin
        protected void quickSort(List<card.Card> cards, int low, int high)
        {
            if (low >= high)
            {
                return;
            }
            decimal pivot = cards[high].Value;
            int i = low;
            for (int j = low; j < high; j++)
            {
                if (cards[j].Value < pivot)
                {
                    card.Card tmp = cards[i];
                    cards[i] = cards[j];
                    cards[j] = tmp;
                    i++;
                }
            }
            card.Card last = cards[i];
            cards[i] = cards[high];
            cards[high] = last;
            this.quickSort(cards, low, i - 1);
            this.quickSort(cards, i + 1, high);
        }

        /// \brief La méthode qui lève l'évènement de changement de joueur
        /// \param args : les arguments de l'évènement
        protected void OnPlayerChanged(EventArgs args)
        {
            this.PlayerChanged?.Invoke(this, args);
        }

        /// \brief La méthode qui lève l'évènement de fin de partie
        /// \param args : les arguments de l'évènement
        protected void OnEndGame(EventArgs args)
        {
            this.EndGame?.Invoke(this, args);
        }

        /// \brief La méthode qui permet au joueur de piocher des cartes, puis trie sa main
        /// \param currentHand : la main du joueur
        /// \param player : le joueur
        public virtual void pioche(List<card.Card> currentHand, Player player)
        {
            this.Message = "";
            ((Piocher)this.gameActions[0]).pioche(currentHand, this.deck, player, this.nbMaxCard);
            this.quickSort(currentHand, 0, currentHand.Count - 1);
        }

        /// \brief La méthode qui permet de jouer une carte
        /// \param valueCard : la valeur de la carte jouée
        /// \param currentHand : la main du joueur
        /// \param orderedStackSelected : la pile sélectionnée
        /// \param player : le joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        public virtual bool playCard(decimal valueCard, List<card.Card> currentHand, int orderedStackSelected, Player player, List<card.Card> CurrentCardPlayed)
        {
            this.Message = "";
            if (((JouerUneCarte)this.gameActions[1]).play(valueCard, currentHand, orderedStackSelected, player, CurrentCardPlayed))
            {
                return true;
            }
            if (!this.end)
            {
                this.Message = this.gameActions[1].ErrorMessage;
            }
            return false;
        }

        /// \brief La méthode qui permet de terminer son tour : le joueur pioche, puis le joueur change
        /// \param currentHand : la main du joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \param player : le joueur
        /// \return le drapeau de fin de partie, après un tour terminé ; faux si le tour n'a pu être terminé
        public virtual bool endTurn(List<card.Card> currentHand, List<card.Card> CurrentCardPlayed, Player player)
        {
            this.Message = "";
            if (((TerminerSonTour)this.gameActions[2]).end(currentHand, CurrentCardPlayed))
            {
                this.pioche(currentHand, player);
                CurrentCardPlayed.Clear();
                this.OnPlayerChanged(null);
                return this.end;
            }
            this.Message = this.gameActions[2].ErrorMessage;
            return false;
        }

        /// \brief La méthode qui permet de tester si il y a une fin de partie ou non
        /// \param currentHand : la main du joueur
        public virtual void TestEndGame(List<card.Card> currentHand)
        {
            if (((TerminerSonTour)this.gameActions[2]).Test(currentHand))
            {
                this.end = false;
            }
            else
            {
                this.OnEndGame(new EventArgs());
                this.end = true;
            }
        }

        /// \brief La méthode qui créé les actions, dans l'ordre piocher, jouer une carte, terminer son tour, et distribue les cartes aux joueurs
        /// \param nbPlayer : le nombre de joueur
        /// \param players : la liste des joueurs
        public abstract void load(int nbPlayer, List<Player> players);
    }
}

using System;
using System.Collections.Generic;

/// \brief Namespace gérant l'ensemble des actions pour la règle classique
namespace OrderStacks.model.gameActions.classic
{
    public class GameModeClassic : abstractRules.GameMode
    {
        /// \brief Le constructeur de la classe GameModeClassic
        /// \param piles : les piles de cartes à ordre
        /// \param deck : la pioche
        public GameModeClassic (piles.Piles piles, deck.Deck deck) : base (piles, deck)
        {   
        }

        /// \brief La méthode qui créé les actions et distribue les cartes aux joueurs
        /// \param nbPlayer : le nombre de joueur
        /// \param players : la liste des joueurs
        public override void load(int nbPlayer, List<Player> players)
        {
            // The order matters: the other methods read gameActions[0], [1] and [2] as draw, play
            // and end turn, and cast them to these types.
            this.gameActions.Add(new PiocherClassic(this.Piles));
            this.gameActions.Add(new JouerUneCarteClassic(this.Piles));
            this.gameActions.Add(new TerminerSonTourClassic(this.Piles));
            // The hand limit must be set before dealing.
            this.defineNbMaxCard(nbPlayer);
            this.distribueCard(players);
        }
        /// \brief La méthode qui permet au joueur de piocher des cartes
        /// \param currentHand : la main du joueur
        /// \param player : le joueur
        public override void pioche(List<card.Card> currentHand, Player player)
        {
            this.Message = "";
            ((PiocherClassic)this.gameActions[0]).pioche(currentHand, this.deck, player, this.nbMaxCard);
            // The hand is sorted again after each draw.
            this.quickSort(currentHand, 0, currentHand.Count - 1);
        }

        /// \brief La méthode qui permet de jouer une carte
        /// \param valueCard : la valeur de la carte jouée
        /// \param currentHand : la main du joueur
        /// \param orderedStackSelected : la pile sélectionnée
        /// \param player : le joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \return un booléen, vrai si la carte a pu être jouée, faux dans le cas contraire
        public override bool playCard(decimal valueCard, List<card.Card> currentHand, int orderedStackSelected, Player player, List<card.Card> CurrentCardPlayed)
        {
            this.Message = "";
            if(((JouerUneCarteClassic)this.gameActions[1]).play(valueCard, currentHand, orderedStackSelected, player, CurrentCardPlayed))
            {
                return true;
            }
            // Once the game has ended, the play error is not shown in Message.
            if (!this.end)
            {
                this.Message = ((JouerUneCarteClassic)this.gameActions[1]).ErrorMessage;
            }
            return false;
        }
        /// \brief La méthode qui permet de terminer son tour
        /// \param currentHand : la main du joueur
        /// \param CurrentCardPlayed : l'ensemble des cartes jouées pendant le tour
        /// \param player : le joueur
        /// \return un booléen, vrai si le joueur a pu terminer son tour, faux dans le cas contraire
        public override bool endTurn(List<card.Card> currentHand, List<card.Card> CurrentCardPlayed, Player player)
        {
            this.Message = "";
            if (((TerminerSonTourClassic)this.gameActions[2]).end(currentHand, CurrentCardPlayed))
            {
                // Drawing happens before CurrentCardPlayed is cleared, and the player change is
                // raised after both steps.
                this.pioche(currentHand, player);
                CurrentCardPlayed.Clear();
                this.OnPlayerChanged(null);
                // Returns the end flag, so a successful end of turn reports false while the game
                // goes on.
                return this.end;
            }
            this.Message = ((TerminerSonTourClassic)this.gameActions[2]).ErrorMessage;
            return false;
        }

        /// \brief La méthode qui permet de tester si il y a une fin de partie ou non
        /// \param currentHand : la main du joueur
        public override void TestEndGame(List<card.Card> currentHand)
        {
            // Test returning false means no move is left: the end event is raised before end is
            // set.
            if (((TerminerSonTourClassic)this.gameActions[2]).Test(currentHand))
            {
                this.end = false;
            }
            else
            {
                this.OnEndGame(new EventArgs());
                this.end = true;
            }
        }
    }
}

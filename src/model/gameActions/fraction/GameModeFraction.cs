using System.Collections.Generic;

/// \brief Namespace gérant l'ensemble des actions pour la règle des fractions
namespace OrderStacks.model.gameActions.fraction
{
    /// \brief Classe de la règle des fractions : elle joue par les actions communes de GameMode
    public class GameModeFraction : abstractRules.GameMode
    {
        /// \brief Le constructeur de la classe GameModeFraction
        /// \param piles : les piles de cartes à ordre
        /// \param deck : la pioche
        public GameModeFraction(piles.Piles piles, deck.Deck deck) : base(piles, deck)
        {
        }

        /// \brief La méthode qui créé les actions et distribue les cartes aux joueurs
        /// \param nbPlayer : le nombre de joueur
        /// \param players : la liste des joueurs
        public override void load(int nbPlayer, List<Player> players)
        {
            this.gameActions.Add(new classic.PiocherClassic(this.Piles));
            this.gameActions.Add(new JouerUneCarteFraction(this.Piles));
            this.gameActions.Add(new TerminerSonTourFraction(this.Piles));
            this.defineNbMaxCard(nbPlayer);
            this.distribueCard(players);
        }
    }
}

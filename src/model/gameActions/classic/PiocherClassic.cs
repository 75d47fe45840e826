using System;
using System.Collections.Generic;

/// \brief Classe représentant l'action de piocher des cartes propre à la règles de jeu classique
namespace OrderStacks.model.gameActions.classic
{
    public class PiocherClassic : abstractRules.Piocher
    {
        /// \brief Le constructeur de la classe PiocherClassic
        /// \param ListOrderedStacks : les piles de cartes à ordre
        public PiocherClassic(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {

        }

        /// \brief La méthode de piocher des cartes représentant la règle classique
        /// \param CurrentHand : la main du joueur
        /// \param deck : la pioche 
        /// \param player : le joueur piochant des cartes
        /// \param nbMaxCard : le nombre maximum de cartes dans la main d'un joueur
        public override void pioche(List<card.Card> CurrentHand, deck.Deck deck, Player player, int nbMaxCard)
        {
            // Fills the hand up to nbMaxCard; if the hand is already full or over, the count is
            // zero or less and nothing is drawn.
            int nbCardToPick = nbMaxCard - CurrentHand.Count;
            Random random = new Random();

            for (int i=0;i<nbCardToPick;i++)
            {
                // Stops early when the deck runs out, leaving the hand short.
                if (deck.size() == 0)
                {
                    return;
                }
                int pickedCard = random.Next(0, deck.size());

                // The card is handed to the player before it is removed from the deck, so it is
                // read while its index is still valid.
                player.pioche(deck.getCard(pickedCard));
                
                deck.removeAt(pickedCard);

            }
        }
    }
}

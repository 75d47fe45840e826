/*
 * Extreme game mode; its constructor registers the draw, play and end-turn actions in gameActions
 * slots 0, 1 and 2, in that order.
 */
namespace OrderStacks.model.gameActions.extreme
{
    public class ExtremeMode : abstractRules.GameMode
    {
        public ExtremeMode(piles.Piles piles, deck.Deck deck) : base(piles, deck)
        {
            this.gameActions.Add(new ExtremePiocher(this.Piles));
            this.gameActions.Add(new ExtremeJouerUneCarte(this.Piles));
            this.gameActions.Add(new ExtremeTerminerSonTour(this.Piles));
        }
    }
}

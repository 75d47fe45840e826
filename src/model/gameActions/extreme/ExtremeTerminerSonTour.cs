/*
 * End-of-turn action for the extreme mode, adding nothing to its base class.
 */
namespace OrderStacks.model.gameActions.extreme
{
    public class ExtremeTerminerSonTour : abstractRules.TerminerSonTour
    {
        public ExtremeTerminerSonTour(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {
        }
    }
}

/*
 * Drawing action for the extreme mode, adding nothing to its base.
 */
namespace OrderStacks.model.gameActions.extreme
{
    public class ExtremePiocher : abstractRules.Piocher
    {
        public ExtremePiocher(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {
        }
    }
}

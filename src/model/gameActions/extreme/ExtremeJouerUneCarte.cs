/*
 * Card-play action for the extreme mode, adding nothing to its base class.
 */
namespace OrderStacks.model.gameActions.extreme
{
    public class ExtremeJouerUneCarte : abstractRules.JouerUneCarte
    {
        public ExtremeJouerUneCarte(piles.Piles ListOrderedStacks) : base(ListOrderedStacks)
        {

        }
    }
}

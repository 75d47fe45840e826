/*
 * Defines a game manager that inherits all of MultiplayerGameManager's behaviour unchanged,
 * passing its Parametreur straight to the base constructor.
 */
using OrderStacks.model.manager.multiplayer;

namespace OrderStacks.model.manager
{
    public class LocalGameManager : MultiplayerGameManager
    {
        public LocalGameManager(OrderStacks.model.Parametreur parametreur) : base(parametreur) { }
    }
}

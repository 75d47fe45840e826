using OrderStacks.model.piece;
using OrderStacks.Annotations;
using OrderStacks.dao;
using OrderStacks.model.manager.singleplayer;
using Xamarin.Essentials;
using static OrderStacks.model.manager.multiplayer.MultiplayerGameManager;
using OrderStacks.model.manager.multiplayer.callback;

namespace OrderStacks.model.manager.multiplayer
{
    /// <summary>
    /// Adds nothing to MultiplayerGameManager; all game rules and multiplayer flow come from the
    /// base class.
    /// </summary>
    public class RemoteGameManager : MultiplayerGameManager
    {

        /// <summary>
        /// Settings object is passed straight to the base constructor.
        /// </summary>
        public RemoteGameManager(Parametreur parametreur) : base(parametreur)
        {}
    }
}

/*
 * Derives from MultiplayerGameManager and adds nothing; all behaviour is inherited.
 */
using Xamarin.Essentials;
using static OrderStacks.model.manager.multiplayer.MultiplayerGameManager;

namespace OrderStacks.model.manager.multiplayer
{
    public class RemoteGameManager : MultiplayerGameManager
    {

        /// <summary>
        /// Hands the Parametreur straight to the base constructor, with no extra setup.
        /// </summary>
        public RemoteGameManager(Parametreur parametreur) : base(parametreur)
        {}
    }
}

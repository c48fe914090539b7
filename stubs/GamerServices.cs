// Stand-in for Microsoft.Xna.Framework.GamerServices, the XNA sign-in and store service. MonoGame
// does not have it and it is not rebuilt here: this offers only what the game calls. There is one
// local, offline profile, on PlayerIndex.One; no Guide overlay; no store, so the game stays in
// trial; and the component whose Update completes pending storage-device selections.
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Pumps the service once a frame: a storage selector opened in one frame completes in this
    /// Update, so the request stays pending over a frame.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            StorageDevice.CompletePendingSelectors();
            base.Update(gameTime);
        }
    }

    public static class Guide
    {
        /// <summary>No overlay is ever shown here.</summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// There is no store here, so the game stays in trial. Only a test's own call switches it.
        /// </summary>
        public static bool IsTrialMode { get; set; } = true;

        /// <summary>No store here: nothing opens.</summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamerCollection
    {
        readonly SignedInGamer localProfile = new SignedInGamer();

        /// <summary>The local profile on PlayerIndex.One; null for the other pads.</summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return index == PlayerIndex.One ? localProfile : null; }
        }
    }

    /// <summary>A local, offline profile: not on Live, and not allowed to buy.</summary>
    public class SignedInGamer
    {
        public bool IsSignedInToLive
        {
            get { return false; }
        }

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent
        {
            get { return false; }
        }
    }
}

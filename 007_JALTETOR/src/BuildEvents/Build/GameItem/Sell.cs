using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    /// <summary>
    /// Sent to sell a game item, by the player or automatically.
    /// </summary>
    public class Sell : IGameEvent
    {
        public GameItemInstance Item;

        /// <summary>
        /// When set, the item is sold without being destroyed.
        /// </summary>
        public bool NoDestroy;

        public bool DeferInteractionValidation;

        // Is the player selling it, as opposed to being done automatically?
        public bool SoldByPlayer;
    }
}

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

        /// <summary> Who sold it; 255 for a sale that earns nothing toward goals. </summary>
        public byte Seller;

        /// <summary> What the sale brought in. </summary>
        public int Price;
    }
}

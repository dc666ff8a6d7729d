using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
#region Enums
    /// <summary>
    /// Records which path placed an item, so handlers can tell player actions from loads, clones
    /// and tests.
    /// </summary>
    public enum PlacedBy
    {
        Gameplay,
        Player,
        Clone,
        Save,
        Test
    }
#endregion

    /// <summary>
    /// Carries the item being placed plus where it sat before, so a cancelled placement can be put
    /// back.
    /// </summary>
    public class Place : IGameEvent
    {
        public GameItemInstance Item;

        /// <summary>
        /// Parent floor area, world position and rotation before this placement began.
        /// </summary>
        public FloorAreaInstance OriginalParentFloorArea;
        public UnityEngine.Vector3 OriginalWorldPosition;
        public float OriginalWorldRotation;

        // How is this item being placed?
        public PlacedBy PlacedBy;

        // Is this being placed but the player hasn't discovered yet?
        public bool IsUndiscovered;

        /// <summary>
        /// When set, interaction checks on the item are left for a later step instead of running
        /// now.
        /// </summary>
        public bool DeferInteractionValidation;

        /// <summary>
        /// When set, the purchase is not charged as part of this placement.
        /// </summary>
        public bool DeferPurchase;

        public bool ClonedWithinAreaCopy;

        /// <summary>
        /// A handler can set this to mark the placement as cancelled for the code that raised the
        /// event.
        /// </summary>
        public bool PlacementCancelled;
    }
}

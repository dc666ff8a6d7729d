using System.Linq;

namespace JALTETOR.DigSites
{
    /// <summary>
    /// Just stores the values that need stored between launches for things like a status effect to get picked up by a player. This 
    /// won't all be saved, just the bits that aren't already stored within a vet and need to be stored (ie load a save with valid 
    /// discoverable, swap to another save, come back, instantiate the new one bla bla )
    /// </summary>
    public struct DigSiteDiscoverableSaveData
    {
        /// <summary>
        /// This is the ID of the Dig Site (VetPlayerRef). Naming is relic of past
        /// </summary>
        public int ItemID;
        /// <summary>
        /// Position and rotation are stored so the site can be rebuilt in the same place when the
        /// save is loaded.
        /// </summary>
        public UnityEngine.Vector3 LocalPosition;
        /// <summary>
        /// Rotation is kept as Euler angles rather than a quaternion.
        /// </summary>
        public UnityEngine.Vector3 RotEuler;
        /// <summary>
        /// This will have been marked true if the dig site till existed. If it exists in save data, we've been somewhere or revealed it
        /// </summary>
        public bool Revealed;
        /// <summary>
        /// if the interactions have been added. Will only be written to the save as false if the player has never been near this dig site, in
        /// which case will also have revealed = false.
        /// </summary>
        public bool InteractionsInited;
        /// <summary>
        /// These will be precalculated and built based around where they're calculated from. They're not safe to change!
        /// </summary>
        public UnityEngine.Vector3[] OffsetsForAutoInteractions;
        /// <summary>
        /// The bounds cover the site plus its surrounding area, so a grid check against them
        /// reaches past the site itself.
        /// </summary>
        public BELLENO.Core.Grid.GridBounds BoundsIncludingSurrounds;
        /// <summary>
        /// Interactions are stored as save data arrays, so they are rebuilt from this data on load
        /// rather than kept as live objects.
        /// </summary>
        public InteractionSaveData[] DynamicDigSiteInteractions;
    }
}

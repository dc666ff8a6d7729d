#nullable enable

using MessagePack;
using JALTETOR;
using UnityEngine;
using CalviZa;

namespace JALTETOR
{
    /// <summary>
    /// Track data for Interactions persisting between saves
    /// </summary>
    public struct InteractionSaveData
    {
        /// <summary>
        /// BookedByRelationship is saved alongside the interaction ID it applies to.
        /// </summary>
        public int ID;
        public bool BookedByRelationship;
        /// <summary>
        /// The sub-asset the interaction's position is restored from (Undefined for none), the
        /// locator's index on it (-1 for none) and the locator it names.
        /// </summary>
        public EObjectType RestorationPositionSubAssetType;
        public int InteractionLocatorIndex;
        public InteractionLocatorReference InteractionLocatorReference;
    }
}

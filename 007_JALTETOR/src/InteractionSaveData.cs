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
    }
}

#nullable enable

using MessagePack;

namespace JALTETOR
{
    /// <summary>
    /// Track item link data between saves
    /// </summary>
    public struct ItemLinkSaveData
    {
        /// <summary>
        /// Links are saved by ID; one master with its minion IDs.
        /// </summary>
        public int MasterID;
        public int[] MinionIDs;
        /// <summary>
        /// The saved ID of the item this one is linked to.
        /// </summary>
        public int LinkedItem;
    }
}

using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Turns an asset's GUID into the numeric UID the graphs store.
    /// </summary>
    public static class UIDGenerator
    {
        /// <summary>
        /// The GUID's stable hash; the same GUID always gives the same UID.
        /// </summary>
        public static int GetUID(string guid)
        {
            return string.IsNullOrEmpty(guid) ? 0 : guid.GetStableHash();
        }
    }
}

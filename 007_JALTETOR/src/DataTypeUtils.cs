namespace JALTETOR
{
    /// <summary>
    /// Helpers for flag data kept as bits.
    /// </summary>
    public static class DataTypeUtils
    {
        /// <summary>
        /// The flags' data with bit index set or cleared; unchanged for an index below 0.
        /// </summary>
        public static ulong DataWithToggle(RoomPermissionFlags flags, int index, bool enable)
        {
            if (index < 0) return flags.Data;

            return enable ? flags.Data | (1UL << index) : flags.Data & ~(1UL << index);
        }
    }
}

namespace JALTETOR
{
    /// <summary>
    /// Checks on the ids that stats and events refer to.
    /// </summary>
    public static class TPDBAStatsExtensions
    {
        /// <summary> Ids count from 0; -1 stands for none. </summary>
        public static bool IsValid(int id) => id >= 0;
    }
}

namespace JALTETOR
{
    /// <summary>
    /// The activity-selection settings, in a form the burst jobs can read.
    /// </summary>
    public struct ActivitySelectionConfigData
    {
        /// <summary> The shared table of this data. </summary>
        public static TableDataLookup<ActivitySelectionConfigData> Lookup => TableDataLookup<ActivitySelectionConfigData>.Shared;
    }
}

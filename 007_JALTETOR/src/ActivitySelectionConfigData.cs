namespace JALTETOR
{
    /// <summary>
    /// The activity-selection settings, in a form the burst jobs can read.
    /// </summary>
    public struct ActivitySelectionConfigData
    {
    }
}

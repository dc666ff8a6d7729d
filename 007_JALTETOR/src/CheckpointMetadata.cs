namespace JALTETOR
{
    /// <summary>
    /// What is known of a checkpoint save without loading it.
    /// </summary>
    public struct CheckpointMetadata
    {
    }
}

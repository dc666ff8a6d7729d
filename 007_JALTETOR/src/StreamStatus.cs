namespace JALTETOR
{
    /// <summary>
    /// Whether a texture's mip levels are still being streamed in.
    /// </summary>
    public enum StreamStatus
    {
        NotLoading,
        Loading,
    }
}

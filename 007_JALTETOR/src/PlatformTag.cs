namespace JALTETOR
{
    /// <summary>
    /// Tags a platform.
    /// </summary>
    public enum PlatformTag
    {
    }
}

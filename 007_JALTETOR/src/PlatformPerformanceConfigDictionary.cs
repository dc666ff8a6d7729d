namespace JALTETOR
{
    /// <summary>
    /// Performance settings per platform.
    /// </summary>
    public class PlatformPerformanceConfigDictionary : System.Collections.Generic.Dictionary<PlatformTag, PlatformPerformanceConfig>
    {
    }
}

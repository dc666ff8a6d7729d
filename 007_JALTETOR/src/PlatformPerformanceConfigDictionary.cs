namespace JALTETOR
{
    /// <summary>
    /// Performance settings per platform.
    /// </summary>
    public class PlatformPerformanceConfigDictionary
    {
    }
}

namespace JALTETOR
{
    /// <summary>
    /// The performance levels a platform can run the game at.
    /// </summary>
    public enum PerformanceMode
    {
        Low,
        Mid,
        High,
    }
}

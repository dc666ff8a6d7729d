namespace JALTETOR
{
    /// <summary>
    /// The world's clock, in game minutes.
    /// </summary>
    public class WorldTime
    {
        public int CurrentMinutes { get; set; }
    }
}

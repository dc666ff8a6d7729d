namespace JALTETOR
{
    /// <summary>
    /// Tells the environment attribute visualisation which kind of object a game item is.
    /// </summary>
    public class GameItemEnvironmentAttributeWatcher
    {
        public enum EType
        {
            Advertising,
        }

        public EType Type { get; set; }
    }
}

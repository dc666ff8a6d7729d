namespace JALTETOR
{
    /// <summary>
    /// A plot of the level editor and its layers.
    /// </summary>
    public class Plot
    {
        public enum Layer
        {
            Wall,
            Generated
        }
    }
}

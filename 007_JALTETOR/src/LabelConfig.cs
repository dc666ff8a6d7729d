namespace JALTETOR
{
    /// <summary>
    /// The looks of button labels.
    /// </summary>
    public static class LabelConfig
    {
        public enum Color
        {
            Default,
            DestructiveTertiary
        }
    }
}

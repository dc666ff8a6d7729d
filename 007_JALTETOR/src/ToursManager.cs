namespace JALTETOR
{
    /// <summary>
    /// Holds what the tour pages read: where their strings come from.
    /// </summary>
    public static class ToursManager
    {
        public static ResourceStringProvider ResourceStringProvider { get; } = new ResourceStringProvider();
    }
}

namespace BELLENO.Game.UI
{
    /// <summary>
    /// The UI-button graph that graph tasks ping when a button task completes.
    /// </summary>
    public static class UIButtonGraph
    {
        public static void AddPing()
        {
        }
    }
}

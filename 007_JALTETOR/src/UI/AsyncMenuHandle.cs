namespace JALTETOR.UI
{
    /// <summary>
    /// A menu that is loaded on demand: callers hold the handle and reach the menu through it once loaded.
    /// </summary>
    public class AsyncMenuHandle
    {
    }
}

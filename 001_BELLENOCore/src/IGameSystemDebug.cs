namespace BELLENO.Core
{
    /// <summary>
    /// Marks a game system that shows in the debug tools.
    /// </summary>
    public interface IGameSystemDebug
    {
    }
}

namespace BELLENO.Core
{
    /// <summary>
    /// An update system with a debug update, run in editor and development builds.
    /// </summary>
    public interface IGameSystemUpdateDebug : IGameSystemUpdate
    {
        void OnDebugUpdate();
    }
}

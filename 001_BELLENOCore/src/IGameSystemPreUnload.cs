namespace BELLENO.Core
{
    /// <summary>
    /// A game system told once before a level is unloaded.
    /// </summary>
    public interface IGameSystemPreUnload : IGameSystem
    {
        void OnPreUnloadUpdate();
    }
}

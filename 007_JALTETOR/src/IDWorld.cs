using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The game's entity world, as the game's instances reach its systems.
    /// </summary>
    public static class IDWorld
    {
        /// <summary> The running world's system of type T, or null when the world or the system is not there. </summary>
        public static T GetExistingSystem<T>() where T : class =>
            World.DefaultGameObjectInjectionWorld?.GetExistingSystem(typeof(T)) as T;
    }
}

using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Reads the objects the game keeps on its own entities.
    /// </summary>
    public static class GameEntity
    {
        /// <summary>
        /// The object of type T the entity holds.
        /// </summary>
        public static T GetComponentData<T>(Entity entity) where T : class =>
            BELLENO.Core.Entities.EntityManager.Active.GetComponentObject<T>(entity);
    }
}

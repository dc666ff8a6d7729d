using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Reaches the characters the qualification goals work on.
    /// </summary>
    public static class QualificationSystem
    {
        /// <summary>
        /// Finds the character instance of an entity.
        /// </summary>
        public static class CharacterInstance
        {
            public static Found Create(Entity entity, ECLookup<global::JALTETOR.CharacterInstance> instances)
            {
                instances.TryGet(entity, out var instance);
                return new Found { CharacterInstance = instance };
            }
        }

        /// <summary>
        /// The character found (null when the entity has none).
        /// </summary>
        public struct Found
        {
            public global::JALTETOR.CharacterInstance CharacterInstance;
        }
    }
}

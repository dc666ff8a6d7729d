using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The actions waiting to start, one per character.
    /// </summary>
    public static class GameActions
    {
        private static readonly Dictionary<Entity, Entity> _pendingActionByCharacter = new Dictionary<Entity, Entity>();

        /// <summary>
        /// Makes the action the character's pending one, replacing any earlier one.
        /// </summary>
        public static void SetPendingActionEntity(Entity actionEntity, Entity character)
        {
            _pendingActionByCharacter[character] = actionEntity;
        }

        public static bool TryGetPendingActionEntity(Entity character, out Entity actionEntity)
        {
            return _pendingActionByCharacter.TryGetValue(character, out actionEntity);
        }
    }
}

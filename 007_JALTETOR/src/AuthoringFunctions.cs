using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Builds the entities the game's authoring steps make at run time.
    /// </summary>
    public static class AuthoringFunctions
    {
        /// <summary>
        /// Creates the action entity of the given type for a character: it carries ECAction for the
        /// character and ECParentEntity pointing back at it, plus the action's own component where
        /// the type has one.
        /// </summary>
        public static Entity CreateCharacterActionEntities(Entity character, ActionType type)
        {
            EntityManager entityManager = BELLENO.Core.Entities.EntityManager.Active;
            Entity actionEntity = entityManager.CreateEntity();
            entityManager.AddComponentData(actionEntity, new ECAction
            {
                CharacterEntity = character,
                Type = type,
                ScoreMultiplier = 1f,
            });
            entityManager.AddComponentData(actionEntity, new ECParentEntity { Value = character });
            if (type == ActionType.MicroBehaviour)
            {
                entityManager.AddComponentData(actionEntity, new ECActionMicroBehaviour());
            }
            return actionEntity;
        }
    }
}

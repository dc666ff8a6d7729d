/*
 * Restores a character's micro-behaviour action from saved data. Load reuses the action entity
 * whose ECParentEntity points at the character, or creates one through AuthoringFunctions, and
 * then stores the saved score on that entity as ECActionMicroBehaviourScore.
 */
using BELLENO.Core;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
	public class ActionMicroBehaviour : ActionBase
	{
		protected override ActionType Type
		{
			get
			{
				return default(ActionType);
			}
		}

		public override void Create(Entity actionEntity, Entity characterEntity)
		{
		}

		public static ActionMicroBehaviour.SaveData Save(Entity actionEntity)
		{
			return default(ActionMicroBehaviour.SaveData);
		}

		public static void Load(Entity character, in ActionMicroBehaviour.SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
		{
			Entity entity;
			// Existing action entities are searched only when the character itself carries
			// ECActionMicroBehaviour; otherwise a new action entity is created directly.
			if (!StateManager.GetWorld().EntityManager.HasComponent<ECActionMicroBehaviour>(character))
			{
				entity = AuthoringFunctions.CreateCharacterActionEntities(character, ActionType.MicroBehaviour);
			}
			else
			{
				EntityQuery entityQuery = StateManager.GetWorld().EntityManager.CreateEntityQuery(ComponentType.ReadOnly<ECActionMicroBehaviour>(), ComponentType.ReadOnly<ECParentEntity>());

				NativeArray<Entity> entityArray = entityQuery.ToEntityArray(Allocator.Temp);
				NativeArray<ECParentEntity> componentDataArray = entityQuery.ToComponentDataArray<ECParentEntity>(Allocator.Temp);
				entity = Entity.Null;
				// Both arrays come from the same query, so index i pairs an entity with its own
				// parent; the first entity parented to this character is used.
				for (int i = 0; i < entityArray.Length; i++)
				{
					if (componentDataArray[i].Value == character)
					{
						entity = entityArray[i];
						break;
					}
				}
				// No entity is parented to this character, so one is created as in the other
				// branch.
				if (entity == Entity.Null)
				{
					entity = AuthoringFunctions.CreateCharacterActionEntities(character, ActionType.MicroBehaviour);
				}
				entityArray.Dispose();
				componentDataArray.Dispose();
			}
			actionEntity = entity;
			Unity.Entities.World world = StateManager.GetWorld();
			EntityManager entityManager = world.EntityManager;
			// Whichever branch ran, the saved Score ends up on the chosen action entity.
			entityManager.AddComponentData<ECActionMicroBehaviourScore>(actionEntity, new ECActionMicroBehaviourScore
			{
				value = saveData.Score
			});
		}

		public ActionMicroBehaviour()
		{
		}

		public struct SaveData
		{
			public float Score;
		}
	}
}

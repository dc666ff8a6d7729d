using Unity.Entities;

namespace JALTETOR
{
	public partial class FlammableManager
	{
		/// <summary> The manager the static event handlers work through. </summary>
		private static FlammableManager _instance;

		private static Unity.Entities.EntityManager EntityManager => World.DefaultGameObjectInjectionWorld.EntityManager;

		/// <summary> The entity's component of the type; false, with none, when the entity has none. </summary>
		private static bool TryGetComponent<T>(Entity entity, out T component)
		{
			var entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
			if (entityManager.HasComponent<T>(entity))
			{
				component = entityManager.GetComponentObject<T>(entity);
				return true;
			}
			component = default(T);
			return false;
		}

		/// <summary> Makes a newly made item one placed in the world. </summary>
		private static void ItemToPlacedItem(GameItemInstance item)
		{
		}
	}
}

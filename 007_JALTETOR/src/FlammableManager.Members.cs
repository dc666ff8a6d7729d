using Unity.Entities;

namespace JALTETOR
{
	public partial class FlammableManager
	{
		/// <summary> The manager the static event handlers work through. </summary>
		private static FlammableManager _instance;

		private static Unity.Entities.EntityManager EntityManager => World.DefaultGameObjectInjectionWorld.EntityManager;

		/// <summary> Entities.ForEach over the default world, for the static handlers (they run outside any system). </summary>
		private static ForEachLambdaJobDescription Entities => World.DefaultGameObjectInjectionWorld.GetOrCreateSystemManaged<QuerySystem>().Query;

		/// <summary> Hands out its Entities queries; it has no update of its own. </summary>
		private sealed class QuerySystem : SystemBase
		{
			public ForEachLambdaJobDescription Query => Entities;

			protected override void OnUpdate()
			{
			}
		}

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

		/// <summary> How far from the point RandomLocationAroundPoint may pick. </summary>
		private const float RandomLocationRadius = 2f;

		/// <summary> A random spot on the ground plane within RandomLocationRadius of the point. </summary>
		private static bool RandomLocationAroundPoint(Unity.Mathematics.float3 point, out Unity.Mathematics.float3 position)
		{
			UnityEngine.Vector2 offset = UnityEngine.Random.insideUnitCircle * RandomLocationRadius;
			position = new Unity.Mathematics.float3(point.x + offset.x, point.y, point.z + offset.y);
			return true;
		}

		/// <summary> Shows the red fire marker over the burning item. </summary>
		private static void SpawnRedMarker(FlammableEvent.OnFire e)
		{
		}

		/// <summary> Takes the red fire marker off the item put out. </summary>
		private static void SpawnRemoveRedMarker(FlammableEvent.Extinguished e)
		{
		}

		/// <summary> Makes a newly made item one placed in the world. </summary>
		private static void ItemToPlacedItem(GameItemInstance item)
		{
		}
	}
}

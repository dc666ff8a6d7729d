/*
 * Records whether an item entity is in working state, and offers static Changed overloads that
 * pass an entity to the ESFollowFoFunctional system of the default world, whether the caller is on
 * the main thread, holds a command buffer, holds a component lookup, or runs in a parallel job.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECFunctional : IComponentData
	{
		public bool IsItemFunctional;

		/// <summary> True when the item is not in working state. </summary>
		public static bool operator !(ECFunctional functional) => !functional.IsItemFunctional;

		public static void Changed(Entity entity)
		{
			// The system is looked up on each call, so the default world must exist and already
			// contain ESFollowFoFunctional.
			World defaultGameObjectInjectionWorld = World.DefaultGameObjectInjectionWorld;
			defaultGameObjectInjectionWorld.GetExistingSystem<ESFollowFoFunctional>().OnEntityChange(entity);
		}

		public static void Changed(Entity entity, EntityCommandBuffer commandBuffer)
		{
			World defaultGameObjectInjectionWorld = World.DefaultGameObjectInjectionWorld;
			defaultGameObjectInjectionWorld.GetExistingSystem<ESFollowFoFunctional>().OnEntityChange(entity, commandBuffer);
		}

		public static void Changed(Entity entity, EntityCommandBuffer commandBuffer, ComponentDataFromEntity<ECFunctional> functionalComponents)
		{
			World defaultGameObjectInjectionWorld = World.DefaultGameObjectInjectionWorld;
			defaultGameObjectInjectionWorld.GetExistingSystem<ESFollowFoFunctional>().OnEntityChange(entity, commandBuffer, functionalComponents);
		}

		public static void Changed(Entity entity, int index, EntityCommandBuffer.ParallelWriter commandBuffer)
		{
			World defaultGameObjectInjectionWorld = World.DefaultGameObjectInjectionWorld;
			// The index goes on unchanged with the parallel writer, which uses it as the sort key
			// for the commands it records.
			defaultGameObjectInjectionWorld.GetExistingSystem<ESFollowFoFunctional>().OnEntityChange(entity, index, commandBuffer);
		}
	}
}

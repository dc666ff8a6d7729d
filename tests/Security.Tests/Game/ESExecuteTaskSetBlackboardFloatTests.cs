/*
 * Builds a small ECS world in which one entity is its own graph and its own blackboard, with one
 * control task and one set-blackboard-float task. It runs the system once and checks that the
 * control task is marked completed. The graph's single lookup points at the test's Blackboard type
 * by its type index.
 */
using BELLENO.Core.GOOSE;
using JALTETOR;
using Unity.Collections;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A graph's set-blackboard-float task finishes on its first update, so the graph can move on.
	/// </summary>
	public class ESExecuteTaskSetBlackboardFloatTests
	{
		/// <summary>
		/// Wraps an UnsafeBlackboard so the graph's lookup has a component type it can find on the
		/// blackboard entity.
		/// </summary>
		private struct Blackboard : IComponentData
		{
			public UnsafeBlackboard Value;
		}

		[Fact]
		public void TheTaskIsCompletedOnceRun()
		{
			var world = new World("Set blackboard float");
			try
			{
				var entityManager = world.EntityManager;
				var system = world.CreateSystem<ESExecuteTaskSetBlackboardFloat>();
				Entity graphEntity = entityManager.CreateEntity();
				entityManager.AddComponentData(graphEntity, new Blackboard());
				var lookups = new NativeList<BlackboardLookup>(Allocator.Persistent);
				lookups.Add(new BlackboardLookup { TypeIndex = TypeManager.GetTypeIndex<Blackboard>() });
				entityManager.AddComponentData(graphEntity, new ECGraph { BlackboardEntity = graphEntity, BlackboardLookups = lookups });
				entityManager.AddBuffer<EDBControlTask>(graphEntity).Add(new EDBControlTask());
				entityManager.AddBuffer<EDBTaskSetBlackboardFloat>(graphEntity).Add(new EDBTaskSetBlackboardFloat { SourceValue = FloatBlittable.Zero });

				system.Update();
				Assert.True(entityManager.GetBuffer<EDBControlTask>(graphEntity)[0].IsCompleted);
			}
			finally
			{
				// Runs in finally, so the world's systems and entities are torn down even when the
				// assertion throws.
				world.Dispose();
			}
		}
	}
}

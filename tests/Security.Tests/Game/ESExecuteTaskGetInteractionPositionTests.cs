/*
 * Puts one get-interaction-position task on a graph entity whose vector buffer holds one entry
 * with name hash 42. It runs the system once in a fresh world set as the default. It then expects
 * that entry to hold the root position of the interaction entity.
 */
using BELLENO.Core.GOOSE;
using JALTETOR;
using Unity.Entities;
using Unity.Mathematics;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The get-interaction-position task stores the interaction's root position in the graph's vector variable.
	/// </summary>
	public class ESExecuteTaskGetInteractionPositionTests
	{
		[Fact]
		public void TheInteractionsPositionReachesTheGraphsVectorVariable()
		{
			var previousWorld = World.DefaultGameObjectInjectionWorld;
			var world = new World("Get interaction position");
			World.DefaultGameObjectInjectionWorld = world;
			try
			{
				var entityManager = world.EntityManager;
				var interaction = entityManager.CreateEntity();
				var graphEntity = entityManager.CreateEntity();
				entityManager.AddComponentData(graphEntity, new ECGraph());
				entityManager.AddBuffer<EDBControlTask>(graphEntity).Add(new EDBControlTask());
				// The entry's NameHash of 42 matches the store target's IndexInBuffer below, which
				// is how this entry is meant to be picked.
				entityManager.AddBuffer<EDBVector3>(graphEntity).Add(new EDBVector3 { NameHash = 42, Value = new float3(1f, 2f, 3f) });
				// The interaction is a fixed entity, while the store target is dynamic and refers
				// to the variable marked 42.
				var task = new EDBTaskGetInteractionPosition
				{
					Interaction = new EntityBlittable { IsNotNull = true, StaticValue = interaction },
					StoreTo = new Vector3Blittable { IsNotNull = true, IsDynamic = true, IndexInBuffer = 42 },
				};
				entityManager.AddBuffer<EDBTaskGetInteractionPosition>(graphEntity).Add(task);

				world.CreateSystem<ESExecuteTaskGetInteractionPosition>().Update();

				// The expected value comes from BlittedEntity for the same interaction entity,
				// with 0 as its second argument.
				Assert.Equal(new BlittedEntity(interaction, 0).RootPosition, entityManager.GetBuffer<EDBVector3>(graphEntity)[0].Value);
			}
			finally
			{
				World.DefaultGameObjectInjectionWorld = previousWorld;
				world.Dispose();
			}
		}
	}
}

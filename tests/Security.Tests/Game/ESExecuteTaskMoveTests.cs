/*
 * Two tests run the move system once on a graph entity carrying room, floor-area, nav-path and
 * transform components, variable buffers and one move task. The first, with a default task and no
 * managed graph, expects the task to start and complete and the control index to advance to 1. The
 * second links a managed graph and node both ways under uid 4801, points the room components back
 * at the entity itself, and gives the task a non-null position. It expects completion, and it
 * removes the graph from the managed table afterwards.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using JALTETOR;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The move system starts each graph's current move task, and finishes a started one once the character
	/// stands at its target.
	/// </summary>
	public class ESExecuteTaskMoveTests
	{
		[Fact]
		public void AMoveWithNowhereToGoStartsAndFinishes()
		{
			var world = new World("Move");
			try
			{
				var entityManager = world.EntityManager;
				var graphEntity = entityManager.CreateEntity();
				entityManager.AddComponentData(graphEntity, new ECGraph());
				// These components and buffers are added with default values, because the system's
				// query needs them all on the graph entity.
				entityManager.AddComponentData(graphEntity, new ECRoomOccupant());
				entityManager.AddComponentData(graphEntity, new ECRoom());
				entityManager.AddComponentData(graphEntity, new ECFloorArea());
				entityManager.AddComponentData(graphEntity, new ECNavPath());
				entityManager.AddComponentData(graphEntity, new ECTransform());
				entityManager.AddBuffer<EDBVector3>(graphEntity);
				entityManager.AddBuffer<EDBFloat>(graphEntity);
				entityManager.AddBuffer<EDBEntity>(graphEntity);
				entityManager.AddBuffer<EDBControlTask>(graphEntity).Add(new EDBControlTask());
				entityManager.AddBuffer<EDBTaskMove>(graphEntity).Add(new EDBTaskMove());

				world.CreateSystem<ESExecuteTaskMove>().Update();

				var task = entityManager.GetBuffer<EDBTaskMove>(graphEntity)[0];
				Assert.True(task.StartCalled);
				Assert.True(task.IsComplete);
				// Completion moves the control index from 0 to 1.
				Assert.Equal(1, entityManager.GetBuffer<EDBControlTask>(graphEntity)[0].Index);
			}
			finally
			{
				world.Dispose();
			}
		}

		/// <summary>
		/// Concrete node whose debug link draws nothing.
		/// </summary>
		private class TestNode : Node
		{
			public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
		}

		[Fact]
		public void AStartedMoveFinishesOnceTheCharacterStandsAtItsTarget()
		{
			var world = new World("Move");
			try
			{
				var entityManager = world.EntityManager;
				var graphEntity = entityManager.CreateEntity();
				// A running graph, linked both ways to its node.
				var node = new TestNode();
				var graph = new Graph(node, graphEntity);
				var definition = UnityEngine.ScriptableObject.CreateInstance<GraphDefinition>();
				definition.States = new System.Collections.Generic.List<StateDefinition>();
				// A Ticking root status marks the graph as running.
				definition.RootBreadthFirst.Blittable.Status = TaskStatus.Ticking;
				// Definition and Graph are set by reflection, so graph and node refer to each
				// other.
				typeof(Graph).GetProperty(nameof(Graph.Definition)).SetValue(graph, definition);
				typeof(Node).GetProperty(nameof(Node.Graph)).SetValue(node, graph);
				// Registers the graph under uid 4801, the same Uid given to ECGraph below, so the
				// system can reach the managed graph.
				GOOSE.ManagedGraph.set(4801, graph);
				entityManager.AddComponentData(graphEntity, new ECGraph { Uid = 4801 });
				// The occupant's room and that room's floor area both point back at the graph
				// entity, so every lookup stays on this one entity.
				entityManager.AddComponentData(graphEntity, new ECRoomOccupant { RoomEntity = graphEntity });
				entityManager.AddComponentData(graphEntity, new ECRoom { FloorArea = graphEntity });
				entityManager.AddComponentData(graphEntity, new ECFloorArea());
				entityManager.AddComponentData(graphEntity, new ECNavPath());
				entityManager.AddComponentData(graphEntity, new ECTransform());
				entityManager.AddBuffer<EDBVector3>(graphEntity);
				entityManager.AddBuffer<EDBFloat>(graphEntity);
				entityManager.AddBuffer<EDBEntity>(graphEntity);
				entityManager.AddBuffer<EDBControlTask>(graphEntity).Add(new EDBControlTask());
				// The target position is non-null, with every other value left at its default.
				entityManager.AddBuffer<EDBTaskMove>(graphEntity).Add(new EDBTaskMove { Position = new Vector3Blittable { IsNotNull = true } });

				world.CreateSystem<ESExecuteTaskMove>().Update();

				Assert.True(entityManager.GetBuffer<EDBTaskMove>(graphEntity)[0].IsComplete);
			}
			finally
			{
				// Frees uid 4801 in the shared managed-graph table.
				GOOSE.ManagedGraph.remove(4801);
				world.Dispose();
			}
		}
	}
}

using BELLENO.Core.GOOSE;
using JALTETOR;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The move system starts each graph's current move task.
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
				Assert.Equal(1, entityManager.GetBuffer<EDBControlTask>(graphEntity)[0].Index);
			}
			finally
			{
				world.Dispose();
			}
		}
	}
}

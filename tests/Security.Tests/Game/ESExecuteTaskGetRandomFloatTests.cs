/*
 * Builds one graph per task type, each with a single pending control entry and a single task. It
 * runs the random-float and random-bool systems once in a private world. Both control entries must
 * read Success; the drawn values are not checked.
 */
using BELLENO.Core.GOOSE;
using JALTETOR;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A random-float or random-bool task that draws its value ends as a success.</summary>
	public class ESExecuteTaskGetRandomFloatTests
	{
		/// <summary>
		/// Makes a graph entity whose control entry and task both sit at index 0. T can be any
		/// buffer element type, so both task types share this helper.
		/// </summary>
		private static Entity CreateGraph<T>(EntityManager entityManager, T task) where T : struct, IBufferElementData
		{
			var entity = entityManager.CreateEntity();
			entityManager.AddComponentData(entity, new ECGraph());
			entityManager.AddBuffer<EDBControlTask>(entity).Add(new EDBControlTask());
			entityManager.AddBuffer<T>(entity).Add(task);
			return entity;
		}

		[Fact]
		public void ADrawCompletesTheTask()
		{
			var world = new World("Random draws");
			try
			{
				var entityManager = world.EntityManager;
				// The float is drawn between the fixed values 2 and 5.
				var floatGraph = CreateGraph(entityManager, new EDBTaskGetRandomFloat { MinFloat = new FloatBlittable { StaticValue = 2f }, MaxFloat = new FloatBlittable { StaticValue = 5f } });
				var boolGraph = CreateGraph(entityManager, new EDBTaskGetRandomBool { TrueProbability = 0.5f });
				world.CreateSystem<ESExecuteTaskGetRandomFloat>().Update();
				world.CreateSystem<ESExecuteTaskGetRandomBool>().Update();

				Assert.Equal(TaskStatus.Success, entityManager.GetBuffer<EDBControlTask>(floatGraph)[0].Status);
				Assert.Equal(TaskStatus.Success, entityManager.GetBuffer<EDBControlTask>(boolGraph)[0].Status);
			}
			finally
			{
				// Disposing the world frees every entity the test made.
				world.Dispose();
			}
		}
	}
}

using BELLENO.Core.GOOSE;
using JALTETOR;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A system's Entities.ForEach query is made with the system, as Unity's code generation makes it:
	/// with no entity to match the system does not run (no level loaded), and once one matches it runs
	/// over the entities its With... clauses select.
	/// </summary>
	public class EntitiesForEachQueryTests
	{
		private static Entity CreateGraph(EntityManager entityManager, params ComponentType[] tags)
		{
			var entity = entityManager.CreateEntity(tags);
			entityManager.AddComponentData(entity, new ECGraph());
			entityManager.AddBuffer<EDBControlTask>(entity).Add(new EDBControlTask());
			entityManager.AddBuffer<EDBTaskDisableGodRay>(entity).Add(new EDBTaskDisableGodRay());
			return entity;
		}

		[Fact]
		public void SystemsRunOnlyOverTheEntitiesTheirForEachSelects()
		{
			var world = new World("ForEach queries");
			try
			{
				var entityManager = world.EntityManager;
				// Both read the query stored by their ForEach before the ForEach runs.
				var treatment = world.CreateSystem<ESJobPatientTreatment>();
				var godRay = world.CreateSystem<ESExecuteTaskDisableGodRay>();
				treatment.Update();
				godRay.Update();
				Assert.False(treatment.ShouldRunSystem());
				Assert.False(godRay.ShouldRunSystem());

				var pending = CreateGraph(entityManager, ComponentType.ReadWrite<EHasSceneParent>());
				var active = CreateGraph(entityManager, ComponentType.ReadWrite<EHasSceneParent>(), ComponentType.ReadWrite<EHasActiveGraph>());
				var unparented = CreateGraph(entityManager);
				Assert.True(godRay.ShouldRunSystem());
				godRay.Update();

				Assert.Equal(TaskStatus.Ticking, entityManager.GetBuffer<EDBControlTask>(pending)[0].Status);
				Assert.Equal(TaskStatus.Pending, entityManager.GetBuffer<EDBControlTask>(active)[0].Status);
				Assert.Equal(TaskStatus.Pending, entityManager.GetBuffer<EDBControlTask>(unparented)[0].Status);
			}
			finally
			{
				world.Dispose();
			}
		}
	}
}

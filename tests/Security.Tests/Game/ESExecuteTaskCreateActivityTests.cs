/*
 * Registers two create-activity task definitions under UIDs 41 and 42. A graph entity gets two
 * control entries, the first already Success and the second pending, plus two create-activity
 * tasks that point at those UIDs. A managed owner is tied to the entity. After one update of the
 * system, only the pending task's activity may be created, for that owner, and its control entry
 * must read Success.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using JALTETOR;
using Unity.Entities;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A create-activity task creates the activity its definition names, for the graph's owner, and only while it is pending.</summary>
	[Collection("Started game")]
	public class ESExecuteTaskCreateActivityTests
	{
		/// <summary>
		/// Records the owner passed to Create and returns null. The test reads only CreatedFor.
		/// </summary>
		private class RecordingActivity : ActivityDefinition
		{
			public IActivityOwner CreatedFor;

			public override ActivityInstance Create(IActivityOwner owner)
			{
				CreatedFor = owner;
				return null;
			}
		}

		private class Owner : ManagedEntity, IActivityOwner
		{
			public Owner(Unity.Entities.Entity entity)
			{
				Entity = entity;
				// Ties this owner to the entity so the system can reach it from the graph. The tie
				// is removed in finally.
				this.AddEntityManagedRef();
			}

			public ActivityContainer Activities => null;
			public Vector3 Position => Vector3.zero;
			public GameObject GameObject => null;
			public FloorAreaInstance FloorArea => null;
			public TagInteractionTable InteractionTable => null;
			public void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
		}

		[Fact]
		public void TheTaskCreatesTheDesignersActivity()
		{
			var entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
			var done = new RecordingActivity { ID = 6 };
			var activity = new RecordingActivity { ID = 7 };
			var doneDefinition = new TaskCreateActivityDefinition { Definition = done };
			doneDefinition.Blittable.DefinitionUID = 41;
			doneDefinition.RegisterDefinition(null);
			var definition = new TaskCreateActivityDefinition { Definition = activity };
			definition.Blittable.DefinitionUID = 42;
			definition.RegisterDefinition(null);
			var graph = entityManager.CreateEntity();
			entityManager.AddComponentData(graph, new ECGraph());
			var controls = entityManager.AddBuffer<EDBControlTask>(graph);
			// Control entry 0 is already Success, so task 0 (UID 41) is not pending and must not
			// create anything.
			controls.Add(new EDBControlTask { Status = TaskStatus.Success });
			controls.Add(new EDBControlTask());
			var tasks = entityManager.AddBuffer<EDBTaskCreateActivity>(graph);
			// Tasks line up with control entries by index: UID 41 at 0, UID 42 at 1.
			tasks.Add(new EDBTaskCreateActivity { DefinitionUID = 41 });
			tasks.Add(new EDBTaskCreateActivity { DefinitionUID = 42 });
			var owner = new Owner(graph);
			try
			{
				World.DefaultGameObjectInjectionWorld.GetOrCreateSystem<ESExecuteTaskCreateActivity>().Update();

				Assert.Null(done.CreatedFor);
				Assert.Same(owner, activity.CreatedFor);
				Assert.Equal(TaskStatus.Success, entityManager.GetBuffer<EDBControlTask>(graph)[1].Status);
			}
			finally
			{
				owner.RemoveEntityManagedRef();
				// Clears the shared definition registry so UIDs 41 and 42 do not remain
				// registered.
				TaskDefinitionsDictionary.Clear();
				entityManager.DestroyEntity(graph);
			}
		}
	}
}

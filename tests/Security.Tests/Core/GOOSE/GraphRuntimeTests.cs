/*
 * Runs graph code against a private ECS world: a decorator tree's blittable check, events
 * triggered on one of two graph entities, and a test task ticked by its own system, then saved and
 * restored. CreateDefinition gives a two-state definition whose first state holds one TickTask.
 * CreateGraphEntity gives an entity with every buffer that GraphSaveData holds an array of, plus
 * an ECGraph. Each world test swaps its world in as the default injection world and puts the old
 * one back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using Xunit;
using World = Unity.Entities.World;

namespace Security.Tests.Core.GOOSE
{
	/// <summary>
	/// A graph entity runs its active state's task nodes through their task system, and its
	/// save restores onto another graph entity of the same definition only. An event triggered on a
	/// graph reaches that graph's own queue, named as its transitions name it.
	/// </summary>
	public class GraphRuntimeTests
	{
		/// <summary>
		/// The UID that the definition gives the tick task and that the system looks for among a
		/// graph's control tasks.
		/// </summary>
		private const int TaskUID = 7;

		private struct TickTask : ITaskComponent
		{
			public bool KeepRunningIfComplete => false;
			public int IdxInGraph { get; set; }
			public int DefinitionUID { get; set; }
			public float UpdateTimer { get; set; }
		}

		private class TickTaskDefinition : TaskDefinition<TickTask> { }

		/// <summary>
		/// Starts a pending tick task, and closes it on its next update with a transition to state 1.
		/// </summary>
		private class ESExecuteTickTask : ESExecuteTask<TickTask>
		{
			/// <summary>
			/// Each call moves a matching control one step: one that CanTaskStart allows is set to
			/// Ticking, otherwise one that CanTaskTick allows is closed with a transition to state
			/// 1 on the hash of done. Two updates therefore take a task from Pending to Success, as
			/// the last test shows.
			/// </summary>
			protected override void UpdateAll()
			{
				var query = EntityManager.CreateEntityQuery(ComponentType.ReadOnly<ECGraph>());
				foreach (var entity in query.ToEntityArray(Allocator.Temp))
				{
					ref var graph = ref EntityManager.GetComponentDataRW<ECGraph>(entity).ValueRW;
					var controls = EntityManager.GetBuffer<EDBControlTask>(entity);
					// A fresh default TickTask is passed to the base helpers; nothing is read from
					// the entity's own task data here.
					var task = new TickTask();
					for (int i = 0; i < controls.Length; i++)
					{
						var control = controls[i];
						if (control.UID != TaskUID)
							continue;
						if (CanTaskStart(ref control))
						{
							control.Status = TaskStatus.Ticking;
							// The control is a copy taken out of the buffer, so it is written back
							// for the change to stick.
							controls[i] = control;
						}
						else if (CanTaskTick(ref task, ref control))
						{
							var toDone = new TransitionBlittable { StateToIndex = 1, EventHash = "done".GetStableHash() };
							// The index and the buffer go by ref, so the helper can change the
							// loop's position and the buffer it walks.
							CloseTaskNoChanges(ref toDone, ref graph, ref task, ref control, ref i, ref controls);
						}
					}
				}
			}
		}

		/// <summary>
		/// A Graph needs an owning node; this one draws no debug link.
		/// </summary>
		private class TestNode : Node
		{
			public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "") { }
		}

		private static GraphDefinition CreateDefinition(string name)
		{
			var definition = ScriptableObject.CreateInstance<GraphDefinition>();
			definition.Name = name;
			// State 0 runs the tick task; state 1, which the task's transition leads to, has no
			// tasks.
			definition.States = new List<StateDefinition>
			{
				new StateDefinition { ID = 0, Name = "Run", TaskTree = new TickTaskDefinition { Blittable = new TickTask { DefinitionUID = TaskUID } } },
				new StateDefinition { ID = 1, Name = "Done" },
			};
			return definition;
		}

		/// <summary>
		/// A graph entity with every buffer a graph saves, as its archetype gives it.
		/// </summary>
		private static Entity CreateGraphEntity(EntityManager entityManager, GraphDefinition definition)
		{
			var entity = entityManager.CreateEntity();
			// AddBuffer is generic, so it is fetched once and made concrete for each element type
			// at run time.
			var addBuffer = typeof(EntityManager).GetMethod(nameof(EntityManager.AddBuffer));
			foreach (var field in typeof(GraphSaveData).GetFields())
			{
				// GetElementType is non-null for array fields, and only arrays of buffer elements
				// become buffers, giving the entity each buffer a save can hold.
				var element = field.FieldType.GetElementType();
				if (element != null && typeof(IBufferElementData).IsAssignableFrom(element))
					addBuffer.MakeGenericMethod(element).Invoke(entityManager, new object[] { entity });
			}
			entityManager.AddComponentData(entity, new ECGraph
			{
				Definition = definition,
				Mounts = new List<int>(),
				MountDefinitions = new List<MountBlittable>(),
				commandBuffer = new EntityCommandBuffer(Allocator.Temp),
				EventQueue = new ECEventQueue(),
			});
			return entity;
		}

		[Fact]
		public void DecoratorBlittableCheckFailsWhenANodeTypeInTheTreeIsStale()
		{
			var loop = new DecoratorLoop { Children = new List<ITaskNode>() };
			var root = new DecoratorSequence { Children = new List<ITaskNode> { loop } };
			var state = new StateDefinition { ID = 0, Name = "Run", TaskTree = root };
			var definition = CreateDefinition("Tree");
			// Preprocessing writes each node's blittable data from the tree, after which the check
			// returns true because tree and blittables agree.
			root.PreprocessBlittable(definition, state, null);
			Assert.True(root.CheckBlittableMismatch(definition, state, null));

			// The loop node's stored type now says parallel while the node is still a
			// DecoratorLoop, so the check from the root, which reaches it as a child, returns
			// false.
			loop.Blittable.Type = TaskNodeType.Decorator_Parallel;
			Assert.False(root.CheckBlittableMismatch(definition, state, null));
		}

		[Fact]
		public void AnEventReachesTheGraphItIsTriggeredOn()
		{
			var previousWorld = World.DefaultGameObjectInjectionWorld;
			var world = new World("GOOSE events");
			World.DefaultGameObjectInjectionWorld = world;
			try
			{
				var entityManager = world.EntityManager;
				var definition = CreateDefinition("Listener");
				// Two entities of one definition, with the graph built on the second only, so an
				// event leaking onto the first would show in its queue.
				var other = CreateGraphEntity(entityManager, definition);
				var entity = CreateGraphEntity(entityManager, definition);
				var graph = new Graph(new TestNode(), entity);
				graph.Initialize(definition);
				// The graph enters state 0 before any event is triggered.
				graph.SetState(0, ref entityManager.GetComponentDataRW<ECGraph>(entity).ValueRW);

				// 5 is a raw event hash and is queued as given.
				graph.TriggerEvent(5, false, null);

				// Only the triggered graph's queue holds the event, exactly once, with its hash
				// unchanged.
				Assert.Empty(entityManager.GetComponentData<ECGraph>(other).EventQueue.TriggerQueue);
				Assert.Equal(5, entityManager.GetComponentData<ECGraph>(entity).EventQueue.TriggerQueue.Single().EventHash);

				// An event triggered by name carries the hash of the transitions it raises.
				graph.TriggerEvent("done", false, null);
				// A name goes through the same hashing as a transition's event name, so a
				// transition on done would match it.
				Assert.Equal(new TransitionDefinition { Event = "done" }.CreateBlittable(definition).EventHash, entityManager.GetComponentData<ECGraph>(entity).EventQueue.TriggerQueue.Last().EventHash);
			}
			finally
			{
				World.DefaultGameObjectInjectionWorld = previousWorld;
				world.Dispose();
			}
		}

		[Fact]
		public void TaskNodesTickThroughTheirSystemAndTheSaveRestores()
		{
			var previousWorld = World.DefaultGameObjectInjectionWorld;
			var world = new World("GOOSE test");
			World.DefaultGameObjectInjectionWorld = world;
			// One owning node serves the saved graph and every restored one.
			var node = new TestNode();
			try
			{
				var entityManager = world.EntityManager;
				var definition = CreateDefinition("Ticker");
				var entity = CreateGraphEntity(entityManager, definition);
				var graph = new Graph(node, entity);
				graph.Initialize(definition);
				graph.SetState(0, ref entityManager.GetComponentDataRW<ECGraph>(entity).ValueRW);

				var controls = entityManager.GetBuffer<EDBControlTask>(entity);
				// Single also proves that the tree yielded exactly one control with the tick
				// task's UID.
				int taskIndex = Enumerable.Range(0, controls.Length).Single(i => controls[i].UID == TaskUID);
				// Entering state 0 leaves the task pending, since the system has not run yet.
				Assert.Equal(TaskStatus.Pending, controls[taskIndex].Status);

				var system = world.CreateSystem<ESExecuteTickTask>();
				// First update: the task starts ticking, and no transition is set yet.
				system.Update();
				Assert.Equal(TaskStatus.Ticking, controls[taskIndex].Status);
				Assert.Equal(TransitionBlittable.Null, entityManager.GetComponentData<ECGraph>(entity).Transition);
				// Second update: the task closes as Success and sets the transition to state 1.
				system.Update();
				Assert.Equal(TaskStatus.Success, controls[taskIndex].Status);
				Assert.Equal(1, entityManager.GetComponentData<ECGraph>(entity).Transition.StateToIndex);

				// The started event of hash 5 is what the save then records as its event queue.
				var started = new ECEventQueue();
				started.StartedQueue.Add(new StartEvent { EventHash = 5 });
				entityManager.AddComponentData(entity, started);
				var save = graph.Save();
				Assert.Equal(new[] { 5 }, save.EventQueue);
				var restoredEntity = CreateGraphEntity(entityManager, definition);
				var restored = new Graph(node, restoredEntity);
				var entities = new ManagedEntityDictionary();
				// The restore onto a fresh entity of the same definition copies the controls
				// exactly, and the active state comes back as 0 although the saved graph's
				// transition points at 1.
				restored.RestoreFromSave(ref save, definition, ref entities);

				var restoredControls = entityManager.GetBuffer<EDBControlTask>(restoredEntity);
				Assert.Equal(controls.AsNativeArray().ToArray(), restoredControls.AsNativeArray().ToArray());
				Assert.Equal(0, restored.ActiveStateIndexSync);
				Assert.Same(definition, restored.Definition);

				// A graph without an optional buffer saves it as null, and its restore skips it.
				entityManager.RemoveComponent<TransformBoolInput>(entity);
				// With the bool input and bool control buffers gone, the save stores BoolInput as
				// null instead of failing.
				entityManager.RemoveComponent<EDBBoolControlTask>(entity);
				var partialSave = graph.Save();
				Assert.Null(partialSave.BoolInput);
				var partialEntity = CreateGraphEntity(entityManager, definition);
				entityManager.RemoveComponent<TransformBoolInput>(partialEntity);
				entityManager.RemoveComponent<EDBBoolControlTask>(partialEntity);
				// The restore target lacks the same buffers, and the remaining buffers still come
				// back whole.
				new Graph(node, partialEntity).RestoreFromSave(ref partialSave, definition, ref entities);
				Assert.Equal(controls.AsNativeArray().ToArray(), entityManager.GetBuffer<EDBControlTask>(partialEntity).AsNativeArray().ToArray());

				var other = CreateDefinition("Other");
				var otherGraph = new Graph(node, CreateGraphEntity(entityManager, other));
				// Other has the same states as the saved definition, yet the restore throws, so a
				// save fits only its own definition.
				Assert.Throws<InvalidOperationException>(() => otherGraph.RestoreFromSave(ref save, other, ref entities));
			}
			finally
			{
				// The previous default world is put back before this one is disposed, so later
				// tests do not find a disposed world.
				World.DefaultGameObjectInjectionWorld = previousWorld;
				world.Dispose();
			}
		}
	}
}

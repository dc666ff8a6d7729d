/*
 * Completes tasks in graph entities that wait for a build once a CompleteBuild game event arrives.
 * The listener set up in RegisterEvents stores the built room definition and raises _eventHit.
 * TickTasks walks a graph's task buffer, passes each task and its control to Tick, writes both
 * back and applies the transition. Tick consumes the flag, so one event marks at most one task
 * complete: the first one ticked after it. Start clears the flag, so an event heard before a task
 * starts does not complete that task.
 */
using System.Runtime.CompilerServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Entities.CodeGeneratedJobForEach;
using Unity.Jobs;
using Unity.Profiling;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BuildEvents = JALTETOR.BuildEvents;

namespace JALTETOR
{
	public class ESExecuteTaskGameEvent_CompleteBuild : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_CompleteBuild, TaskGameEvent_CompleteBuild>
	{
		private RoomDefinition _roomDefinition;

		/// <summary>
		/// Shared by every task this system ticks. OnCompleteBuild sets it, and both Start and Tick
		/// clear it.
		/// </summary>
		private bool _eventHit;

		private EntityQuery _graphQuery;

		private ProfilerMarker _profilerMarker;

		protected override void UpdateAll()
		{
			return;
		}

		protected void Start(Entity graphEntity, in EDBTaskGameEvent_CompleteBuild task, ref EDBControlTask control)
		{
			_eventHit = false;
			// Adds the system's pending job dependency to the query that covers every entity.
			GetUniversalQuery(this).AddDependency(base.Dependency);
		}

		protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_CompleteBuild task, ref EDBControlTask control, ref TransitionBlittable transition)
		{
			if (!_eventHit)
			{
				return;
			}
			// The flag is cleared before completing the task, so a second task ticked in the same
			// pass sees no event and waits for the next one.
			_eventHit = false;
			control.IsCompleted = true;
		}

		protected override void RegisterEvents(GameEvents gameEvents)
		{
			gameEvents.AddListener<BuildEvents.Build.CompleteBuild>(OnCompleteBuild);
		}

		protected override void UnregisterEvents(GameEvents gameEvents)
		{
			gameEvents.RemoveListener<BuildEvents.Build.CompleteBuild>(OnCompleteBuild);
		}

		private void OnCompleteBuild(BuildEvents.Build.CompleteBuild e)
		{
			_roomDefinition = e.BuiltRoomDefinition;
			_eventHit = true;
		}

		[CompilerGenerated]
		private void TickTasks(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_CompleteBuild> tasks, ref DynamicBuffer<EDBControlTask> taskControls)
		{
			// Each task's control is the one at the task's own place in the graph, IdxInGraph.
			for (int i = 0; i < tasks.Length; i++)
			{
				EDBTaskGameEvent_CompleteBuild task = tasks[i];
				EDBControlTask control = taskControls[task.IdxInGraph];
				// This Tick never writes the transition, so SetTransition always receives the
				// default value here.
				TransitionBlittable transition = default(TransitionBlittable);
				Tick(graphEntity, ref task, ref control, ref transition);
				tasks[i] = task;
				taskControls[task.IdxInGraph] = control;
				SetTransition(graphEntity, ref graph, transition);
			}
		}

		protected override void OnCreateForCompiler()
		{
			base.OnCreateForCompiler();
			// Builds two queries: graphs holding this task buffer together with its controls, and
			// graphs without this task buffer.
			_graphQuery = GetEntityQuery(new EntityQueryDesc[2]
			{
				new EntityQueryDesc
				{
					All = new ComponentType[3]
					{
						ComponentType.ReadOnly<ECGraph>(),
						ComponentType.ReadWrite<EDBTaskGameEvent_CompleteBuild>(),
						ComponentType.ReadWrite<EDBControlTask>()
					}
				},
				new EntityQueryDesc
				{
					All = new ComponentType[1] { ComponentType.ReadOnly<ECGraph>() },
					None = new ComponentType[1] { ComponentType.ReadWrite<EDBTaskGameEvent_CompleteBuild>() }
				}
			});
			_profilerMarker = new ProfilerMarker(nameof(ESExecuteTaskGameEvent_CompleteBuild));
		}

		public static EntityQuery GetUniversalQuery(ComponentSystemBase componentSystem)
		{
			return componentSystem.EntityManager.UniversalQuery;
		}
	}
}

/*
 * Drives cutscene-finished tasks in graph entities when a CutsceneFinishedEvent is raised. The
 * registered listener does not touch any task data; it only calls SetEntityTimer with a zero wait.
 * TickTasks steps through a graph's task buffer and passes each task with its control to the
 * inherited Tick. It then writes both back and hands the resulting transition to SetTransition.
 * UpdateAll does nothing in this system.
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

namespace JALTETOR
{
	public class ESExecuteTaskGameEvent_CutsceneFinished : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_CutsceneFinished, TaskGameEvent_CutsceneFinished>
	{
		private EntityQuery _graphQuery;

		private ProfilerMarker _profilerMarker;

		protected override void UpdateAll()
		{
			return;
		}

		protected override void RegisterEvents(GameEvents gameEvents)
		{
			gameEvents.AddListener<CutsceneFinishedEvent>(OnCutsceneFinished);
		}

		protected override void UnregisterEvents(GameEvents gameEvents)
		{
			gameEvents.RemoveListener<CutsceneFinishedEvent>(OnCutsceneFinished);
		}

		private void OnCutsceneFinished(CutsceneFinishedEvent e)
		{
			SetEntityTimer(wait: 0f);
		}

		[CompilerGenerated]
		private void TickTasks(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_CutsceneFinished> tasks, ref DynamicBuffer<EDBControlTask> taskControls)
		{
			for (int i = 0; i < tasks.Length; i++)
			{
				EDBTaskGameEvent_CutsceneFinished task = tasks[i];
				// Controls are read at the task's own buffer position i, not at IdxInGraph as in
				// the CompleteBuild system. Both buffers must therefore stay in the same order,
				// and the control buffer must be at least as long as the task buffer.
				EDBControlTask control = taskControls[i];
				TransitionBlittable transition = default(TransitionBlittable);
				Tick(graphEntity, ref task, ref control, ref transition);
				tasks[i] = task;
				taskControls[i] = control;
				SetTransition(graphEntity, ref graph, transition);
			}
		}

		protected override void OnCreateForCompiler()
		{
			base.OnCreateForCompiler();
			// Builds the same two-way split as the CompleteBuild system: graphs carrying this task
			// buffer with its controls, and graphs without it.
			_graphQuery = GetEntityQuery(new EntityQueryDesc[2]
			{
				new EntityQueryDesc
				{
					All = new ComponentType[3]
					{
						ComponentType.ReadOnly<ECGraph>(),
						ComponentType.ReadWrite<EDBTaskGameEvent_CutsceneFinished>(),
						ComponentType.ReadWrite<EDBControlTask>()
					}
				},
				new EntityQueryDesc
				{
					All = new ComponentType[1] { ComponentType.ReadOnly<ECGraph>() },
					None = new ComponentType[1] { ComponentType.ReadWrite<EDBTaskGameEvent_CutsceneFinished>() }
				}
			});
			_profilerMarker = new ProfilerMarker(nameof(ESExecuteTaskGameEvent_CutsceneFinished));
		}

		public static EntityQuery GetUniversalQuery(ComponentSystemBase componentSystem)
		{
			return componentSystem.EntityManager.UniversalQuery;
		}
	}
}

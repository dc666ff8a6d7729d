/*
 * Copies the root position of each task's interaction entity into its StoreTo slot, skipping tasks
 * with a null interaction. Every task then completes its control only if cancelled and transitions
 * the graph. The work runs as a parallel job over graph entities that carry these tasks.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGetInteractionPosition : ITaskComponent, IBufferElementData, IComponentTimer
	{
		/// <summary>
		/// Always false, so the transition never keeps this task running once it completes.
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		public EntityBlittable Interaction;

		public Vector3Blittable StoreTo;
	}

	public class ESExecuteTaskGetInteractionPosition : ESExecuteTask<EDBTaskGetInteractionPosition>, ISystemPauseWithGame
	{
		protected override void UpdateAll()
		{
			// Scheduled in parallel after the current Dependency; each entity's tasks are handled
			// in buffer order.
			base.Dependency = Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetInteractionPosition> tasks) => {
				for (int i = 0; i < tasks.Length; i++)
				{
					EDBTaskGetInteractionPosition edbtaskGetInteractionPosition = tasks[i];
					bool keepRunningIfComplete = edbtaskGetInteractionPosition.KeepRunningIfComplete;
					// A null interaction leaves StoreTo unchanged, but the task is still started
					// and transitioned.
					if (edbtaskGetInteractionPosition.Interaction.IsNotNull)
					{
						edbtaskGetInteractionPosition.StoreTo.SetIn(graphEntity, edbtaskGetInteractionPosition.Interaction.Blitted.Value.RootPosition);
					}
					ESExecuteTaskGetInteractionPosition.Start(graphEntity, ref edbtaskGetInteractionPosition, ref taskControls.ElementAt(edbtaskGetInteractionPosition.IdxInGraph));
					graph.TransitionTo(keepRunningIfComplete);
				}
				graph.FinishSubgraph(true);
			}).ScheduleParallel(base.Dependency);
		}

		/// <summary>
		/// Static so the job lambda can call it; it completes the control only when cancelled.
		/// </summary>
		private static void Start(Entity graphEntity, [In] ref EDBTaskGetInteractionPosition task, ref EDBControlTask control)
		{
			control.IsCompleted = control.Cancelled;
		}
	}
}

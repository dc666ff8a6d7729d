/*
 * Defines a buffer element for a graph task that carries a room entity and an int target, and a
 * system that starts these tasks. For each graph entity, every task element is paired with the
 * control entry at its IdxInGraph index, and Start begins that control with the task's
 * DefinitionUID and the system's World.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Entities.UniversalDelegates;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using UnityEngine.AI;

namespace JALTETOR
{
	[Serializable]
	public struct EDBTaskGetRoomQueuePosition: BELLENO.Core.GOOSE.ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
	{

		[CreateProperty]
		[field: SerializeField]
		public int DefinitionUID
		{
			get;
			set;
		}
		[CreateProperty]
		[field: SerializeField]
		public int IdxInGraph
		{
			get;
			set;
		}
		[CreateProperty]
		public float UpdateTimer
		{
			get;
			set;
		}

		public bool KeepRunningIfComplete
		{
			// Fixed at false for every element of this type.
			get { return false; }
		}
		public BELLENO.Core.GOOSE.EntityBlittable Room;

		public BELLENO.Core.GOOSE.IntBlittable StoreTo;
	}
	public partial class ESExecuteTaskGetRoomQueuePosition: BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskGetRoomQueuePosition>, BELLENO.Core.ISystemPauseWithGame
	{
		private const float NAV_SAMPLE_RANGE = 2F;

		protected override void UpdateAll()
		{
			// ScheduleParallel runs this once per graph entity across worker threads; the task
			// buffer is only read, while taskControls is written through references.
			Entities.ForEach((Entity graphEntity, ref BELLENO.Core.GOOSE.ECGraph graph, DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls, [ReadOnly] in DynamicBuffer<EDBTaskGetRoomQueuePosition> tasks) =>
			{
				// Each task element is passed to Start with the control entry at its index in the graph.
				for (int i = 0; i < tasks.Length; i++)
				{
					// ElementAt returns a reference, so any change Start makes to the control is
					// written into the buffer; IdxInGraph must lie within taskControls.Length.
					Start(graphEntity, in graph, in tasks.ElementAt(i), ref taskControls.ElementAt(tasks[i].IdxInGraph));
				}
			}).ScheduleParallel();
		}

		private void Start(Entity graphEntity, in BELLENO.Core.GOOSE.ECGraph graph, in EDBTaskGetRoomQueuePosition task, ref BELLENO.Core.GOOSE.EDBControlTask control)
		{
			control.Start(task.DefinitionUID, World);
		}
	}
}

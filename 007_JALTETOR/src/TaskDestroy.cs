/*
 * Defines a graph task that destroys the graph's own instance: a buffer element, a definition that
 * does no validation, and an execution system. The system runs over graph entities whose graph is
 * complete and whose task is neither enabled nor completed, resolves the task's control entry, and
 * then calls Start. Start sends an entity-destroy message for the graph instance's managed
 * reference.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskDestroy : ITaskComponent, IBufferElementData, IComponentTimer
{
	[field: SerializeField]
	[CreateProperty]
	public int DefinitionUID { get; set; }

	[field: SerializeField]
	[CreateProperty]
	public int IdxInGraph { get; set; }

	public bool KeepRunningIfComplete => false;

	[CreateProperty]
	public float UpdateTimer { get; set; }
}

[Serializable]
public class TaskDestroyDefinition : TaskDefinition<EDBTaskDestroy>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}

public class ESExecuteTaskDestroy : ESExecuteTask<EDBTaskDestroy>
{
	protected override void UpdateAll()
	{
		// A parallel writer is needed because the ForEach below is scheduled in parallel, with
		// entityInQueryIndex serving as each entity's job index.
		EntityCommandBuffer.ParallelWriter commandBuffer = GetCommandBuffer(true).AsParallelWriter();
		Entities
			.WithAll<ECConstTask, ECGraphComplete, EBTagExecuteTask>()
			.WithNone<EBTagControlTaskEnabled, EBTagControlTaskCompleted>()
			.ForEach((Entity graphEntity, int entityInQueryIndex, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskDestroy> tasks) =>
			{
				// Graphs whose instance reference matches the invalid sentinel's managed value
				// have no instance to destroy, so they are skipped.
				if (graph.Instance.Ref.Managed != ECCInstanceRef.Invalid.Managed)
				{
					// The task's constant data is read at index 0 of the graph.
					ECConstTask constTask = BELLENO.Core.GOOSE.ESExecuteTask.GetConstTask<EDBTaskDestroy>(graph, 0);
					EDBControlTask control = BELLENO.Core.GOOSE.ESExecuteTask.TaskControlParent<EDBTaskDestroy>(graph, entityInQueryIndex, constTask.TaskEntity, taskControls);
					Start(graph, ref control, commandBuffer, entityInQueryIndex);
				}
			}).ScheduleParallel();
	}

	private static void Start(ECGraph ecGraph, ref EDBControlTask control, EntityCommandBuffer.ParallelWriter commandBuffer, int jobIndex)
	{
		ECCInstance ecInstance = ecGraph.Instance;
		// The message goes through the instance system's EntityManager, with the fixed reason
		// "Destroy Task".
		MessagePack<MMessageEntityDestroy>.Send(ecInstance.ComponentSystemBase.EntityManager, ecInstance.Ref.Author, ecInstance.Ref.Managed, 255, "Destroy Task", null);
		return;
	}
}

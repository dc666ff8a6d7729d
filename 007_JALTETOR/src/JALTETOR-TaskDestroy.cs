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

	/// <summary>
	/// The task never keeps running once complete.
	/// </summary>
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
	/// <summary>
	/// Only graphs already marked complete and whose task controls are neither enabled nor
	/// completed are handled here.
	/// </summary>
	protected override void UpdateAll()
	{
		EntityCommandBuffer.ParallelWriter commandBuffer = DefaultBarrier.CreateCommandBuffer().AsParallelWriter();
		Entities
			.WithAll<ECConstTask, ECGraphComplete, EBTagExecuteTask>()
			.WithNone<EBTagControlTaskEnabled, EBTagControlTaskCompleted>()
			.ForEach((Entity graphEntity, int entityInQueryIndex, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskDestroy> tasks) =>
			{
				// Graphs without a managed object are skipped, so nothing is destroyed for them.
				if (EntityManager.HasComponent<ECManagedEntityRef>(graphEntity) && EntityManager.GetComponentData<ECManagedEntityRef>(graphEntity).Get(out ManagedEntity managed))
				{
					// Always reads the first task control of the graph, so several destroy tasks
					// in one graph act once.
					EDBControlTask control = taskControls[0];
					Start(managed, ref control, commandBuffer, entityInQueryIndex);
				}
			}).ScheduleParallel();
	}

	private static void Start(ManagedEntity managed, ref EDBControlTask control, EntityCommandBuffer.ParallelWriter commandBuffer, int jobIndex)
	{
		// Destroys the graph's own managed object (one program holds every entity, so the destroy
		// is done here rather than sent to an owner); the control and command buffer are not used.
		managed.Destroy();
		return;
	}
}

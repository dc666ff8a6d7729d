/*
 * Each frame, this system walks every graph entity that has get-stat tasks and a control buffer.
 * It skips a graph whose state fails the checks below. Otherwise it walks the control entries in
 * order, starting those that need it and then updating each one. Each changed control entry is
 * written back to the buffer.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

public partial class ESExecuteTaskGetStatExtended : ESExecuteTask<EDBTaskGetStatExtended>, ISystemPauseWithGame
{
	protected override void UpdateAll()
	{
		Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetStatExtended> tasks) =>
		{
			TaskExecutionState currentState = graph.CurrentState;
			// A graph is skipped when its state passes the Running check, or passes the Invalid
			// check while HasRunningTask finds a running control entry.
			if (currentState - TaskExecutionState.Running <= 1 || (currentState - TaskExecutionState.Invalid <= 1 && EDBControlTask.HasRunningTask(taskControls)))
			{
				return;
			}
			// Each control entry points at its task through Index, so the control and task buffers
			// need not line up one to one.
			for (int i = 0; i != taskControls.Length; i++)
			{
				EDBControlTask eDBControlTask = taskControls[i];
				// Control entries Starting (Created) or failed (Invalid), or the status after either, are started
				// before their update in the same pass.
				if (eDBControlTask.Status - TaskStatus.Starting <= 1 || eDBControlTask.Status - TaskStatus.Fail <= 1)
				{
					ESExecuteTaskGetStatExtended.Start(graphEntity, graph, tasks[eDBControlTask.Index], ref eDBControlTask);
				}
				ESExecuteTaskGetStatExtended.Update(graphEntity, graph, tasks[eDBControlTask.Index], ref eDBControlTask);
				// The entry is a struct copy, so without this write-back the status set by Start
				// and Update would be lost.
				taskControls[i] = eDBControlTask;
			}
		}).WithoutBurst().Run();
	}

	/// <summary>
	/// Starting only broadcasts the change from Created to Running through ActivityUtils, which
	/// updates the control entry by ref.
	/// </summary>
	private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetStatExtended task, ref EDBControlTask control)
	{
		ActivityUtils.BroadcastTaskState(graphEntity, ref control, ecGraph, TaskExecutionState.Created, TaskExecutionState.Running);
	}

	private static void Update(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetStatExtended task, ref EDBControlTask control)
	{
	}
}

/*
 * Defines the per-graph buffer element for a hide-advisor task and the system that executes it.
 * For each entity with an ECGraph, the system reads the first hide-advisor element, finds that
 * task's control in the graph's EDBControlTask buffer by the element's index in the graph, copies
 * the element's timer into the control and marks it completed in the same update. When the index
 * is outside the control buffer, nothing is changed and an error naming the definition UID is
 * logged.
 */
using System;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

#region Component Data
[Serializable]
public struct EDBTaskHideAdvisor : ITaskComponent, IBufferElementData, IComponentTimer
{
	[SerializeField] int definitionUID;
	[CreateProperty]
	public int DefinitionUID { get => definitionUID; set => definitionUID = value; }
	public bool KeepRunningIfComplete => false;
	[SerializeField] int idxInGraph;
	[CreateProperty]
	public int IdxInGraph { get => idxInGraph; set => idxInGraph = value; }
	float updateTimer;
	[CreateProperty]
	public float UpdateTimer { get => updateTimer; set => updateTimer = value; }
}
#endregion


#region Execute Systems
public partial class ESExecuteTaskHideAdvisor : ESExecuteTask<EDBTaskHideAdvisor>
{
	EntityQuery executingGraph;
	private ProfilerMarker profilerNextTask;
	
	protected override void UpdateAll()
	{
		// WithoutBurst and Run keep this loop on the main thread, where managed calls such as
		// Debug.LogError with an interpolated string are allowed.
		Entities
		   .WithAll<ECGraph>()
		   .ForEach((Entity graphEntity,
			   ref ECGraph graph,
			   ref DynamicBuffer<EDBControlTask> taskControls,
			   in DynamicBuffer<EDBTaskHideAdvisor> tasks) =>
		   {
			   // Only element 0 of the task buffer is read, so each graph contributes one
			   // hide-advisor task per update.
			   if (TryGetControl(
						tasks[0].DefinitionUID,
						tasks[0].IdxInGraph,
						taskControls,
						out DynamicBuffer<EDBControlTask> buffer,
						out int idx))
			   {
				   // control is a struct copy of the buffer element, so edits to it change nothing
				   // until it is written back.
				   var control = buffer[idx];
				   
					// Update control
					// -> Update timer data
					control.TimeElapsed = tasks[0].UpdateTimer;
					// -> Complete
					control.IsCompleted = true;
					
					// Writing the copy back into the buffer is what makes TimeElapsed and
					// IsCompleted visible to other systems.
					buffer[idx] = control;
			   }
			   else
			   {
				   Debug.LogError($"TaskHideAdvisor. Execute. Control missing! UID: {tasks[0].DefinitionUID}");
			   }
		   })
		   .WithoutBurst()
		   .Run();
		}
	
	private static void Start(ref EDBControlTask control)
	{
	}

	/// <summary>
	/// The control of the task is the one at the task's index in the graph's control buffer.
	/// </summary>
	private static bool TryGetControl(int definitionUID, int idxInGraph, DynamicBuffer<EDBControlTask> taskControls,
		out DynamicBuffer<EDBControlTask> buffer, out int idx)
	{
		buffer = taskControls;
		idx = idxInGraph;
		// Plain bounds check on the index: with 3 controls, idxInGraph 2 succeeds while 3 or -1
		// returns false and sends the caller to the error log.
		return idxInGraph >= 0 && idxInGraph < taskControls.Length;
	}
}
#endregion

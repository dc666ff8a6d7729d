using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	/// <summary>
	/// Moves a state's execution along the transitions its tasks leave pending.
	/// </summary>
	public static class TransitionHelper
	{
		/// <summary>
		/// When the task at idx holds a pending transition, reports where it leads and sets the task
		/// there running; a target of -1 leads back to the start of the current state.
		/// </summary>
		public static bool SetNextTasksRunning(in ECGraph graph, int idx, ref DynamicBuffer<EDBControlTask> taskControls, out TaskTransition transition)
		{
			TransitionBlittable pending = taskControls[idx].Transition;
			if (pending.IsInvalid)
			{
				transition = default;
				return false;
			}
			int task = pending.StateToIndex;
			transition = new TaskTransition
			{
				Task = task,
				NextIdx = task == -1 ? graph.StateTasksBuffer.Begin : graph.StateTasksBuffer.Begin + task,
			};
			if (task != -1 && transition.NextIdx < taskControls.Length)
				taskControls.ElementAt(transition.NextIdx).State = ETaskControlState.Running;
			return true;
		}
	}
}

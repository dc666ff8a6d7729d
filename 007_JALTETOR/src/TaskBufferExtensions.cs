using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	/// <summary>
	/// Walks a graph's task buffer beside its control buffer.
	/// </summary>
	public static class TaskBufferExtensions
	{
		/// <summary>
		/// Hands each task whose control is still pending to the action, and writes the control back.
		/// </summary>
		public static void IterateStates<T>(this DynamicBuffer<T> tasks, ref DynamicBuffer<EDBControlTask> taskControls, TaskStateAction<T> action) where T : struct
		{
			for (int i = 0; i < tasks.Length && i < taskControls.Length; i++)
			{
				EDBControlTask control = taskControls[i];
				if (!control.IsIdle)
					continue;
				action(tasks[i], ref control);
				taskControls[i] = control;
			}
		}
	}
}

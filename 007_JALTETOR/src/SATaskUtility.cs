using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
	public static class SATaskUtility
	{
		public delegate bool ControlCallback<T>(ref ECGraph graph, ref EDBControlTask control, ref TransitionBlittable transition, ref TaskState state, T task);

		/// <summary>
		/// Runs each pending task of the graph once: a task that reports success is closed, and the
		/// transition it chose becomes its control's.
		/// </summary>
		public static void ExecuteWithControl<T>(Entity graphEntity, ECGraph graph, DynamicBuffer<EDBControlTask> controls, DynamicBuffer<T> tasks, ControlCallback<T> callback)
			where T : struct, ITaskComponent
		{
			for (int i = 0; i < tasks.Length; i++)
			{
				T task = tasks[i];
				int index = task.IdxInGraph;
				if (index < 0 || index >= controls.Length)
					continue;
				EDBControlTask control = controls[index];
				if (!control.IsIdle)
					continue;
				TransitionBlittable transition = TransitionBlittable.Null;
				TaskState state = TaskState.Running;
				if (callback(ref graph, ref control, ref transition, ref state, task))
				{
					control.Status = TaskStatus.Success;
					if (!transition.IsInvalid)
						control.Transition = transition;
				}
				controls[index] = control;
			}
		}
	}
}

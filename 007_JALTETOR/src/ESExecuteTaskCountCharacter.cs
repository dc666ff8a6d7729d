/*
 * Drives every count-character task of each graph entity on the main thread, pairing the task
 * buffer with the EDBControlTask buffer by index. Pending tasks are counted in Start, which
 * searches from the graph's node, counts active candidates that pass the filter, and may fire a
 * transition. Finished tasks are reset.
 */
using Unity.Burst;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;

using Unity.Entities;
using BELLENO.Core.Audio;
using Unity.Profiling;
using Unity.Collections;


namespace JALTETOR
{
    public partial class	ESExecuteTaskCountCharacter : ESExecuteTask<EDBTaskCountCharacter>, ISystemPauseWithGame
	{
		/// <summary>
		/// Reused across every Start call and refilled by ExecuteSearch, so one list serves all
		/// graphs.
		/// </summary>
		private BELLENOList<Node> _candidatesCache;

		protected override void UpdateAll()
		{
			// WithoutBurst is needed because Start uses the managed _candidatesCache; Run executes
			// at once on the main thread.
			Entities
				.WithoutBurst()
				.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskCountCharacter> tasks) =>
				{
					for (int i = 0; i < tasks.Length; i++)
					{
						switch (taskControls[i].Status)
						{
							case TaskStatus.Pending:
								Start(graphEntity, tasks[i], ref taskControls.ElementAt(i), ref graph.Transition);
								break;
							case TaskStatus.Ticking:
							{
								Update(graphEntity, graph.Transition, tasks[i], ref taskControls.ElementAt(i).Status, taskControls[i].UpdateTimer);
							}
							break;
							case TaskStatus.Success:
							case TaskStatus.Fail:
							case TaskStatus.ForceStop:
								ResetControlTask(ref taskControls.ElementAt(i), !tasks[i].KeepRunningIfComplete);
								break;
						}
					}
				})
				.Run();
		}
		private void Start(Entity graphEntity, in EDBTaskCountCharacter task, ref EDBControlTask control, ref TransitionBlittable transition)
		{
			bool performedTransition = false;
			int count = 0;

			bool enabled = CGraph.HasComponent<ECActive>(graphEntity);
			if (enabled)
			{
				Node baseNode = CGraph[graphEntity].Node;
				task.Search.ExecuteSearch(ref _candidatesCache, baseNode);
				foreach (Node candidate in _candidatesCache)
				{
					if (candidate.HasComponent<ECInactive>()) continue;
					if (!task.Filter.IsMatch(candidate)) continue;
					count++;
					
					// Success is tested first, so with SuccessMinCount 3 and FailMaxCount 5 the
					// third match leaves by TransitionIfMany. With only FailMaxCount 2 set, the
					// third match exceeds it and leaves by TransitionIfNotEnough.
					if (task.SuccessMinCount > 0 && count >= task.SuccessMinCount)
					{
						performedTransition = control.TryTransitionUsing(task.TransitionIfMany, ref transition);
						break;
					}
					else if (task.FailMaxCount > 0 && count > task.FailMaxCount)
					{
						performedTransition = control.TryTransitionUsing(task.TransitionIfNotEnough, ref transition);
						break;
					}
				}
				
				// Performing a transition or has no count threshold set up, set it to immediate complete
				if (performedTransition || (task.SuccessMinCount <= 0 && task.FailMaxCount <= 0))
					control.Status = TaskStatus.Success;
				else
					control.Status = TaskStatus.Ticking;
			}
			else
			{
				// A graph without ECActive completes immediately, counting nothing.
				control.Status = TaskStatus.Success;
			}
		}
	}
}

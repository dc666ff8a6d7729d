/*
 * Runs on the main thread over graph entities that have ClubXP task, control and float variable
 * buffers. It calls Tick once per task with the matching control, the variables as a native array
 * and the entity's transition. Tick is empty, so no data changes.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public partial class ESExecuteTaskTriggerClubXP : ESExecuteTask<EDBTaskTriggerClubXP>, ISystemPauseWithGame
	{
		protected override void UpdateAll()
		{
			Entities.ForEach((Entity graphEntity, int entityInQueryIndex, ref ECGraph graph, ref DynamicBuffer<EDBTaskTriggerClubXP> tasks, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBFloat> variables) =>
			{
				for (int i = 0; i < tasks.Length; i++)
				{
					// Unlike the anim-exit system, graph is passed by value here, so Tick gets a
					// copy of it. The variables array view is also rebuilt on every loop pass.
					Tick(graphEntity, graph, ref tasks.ElementAt(i), ref taskControls.ElementAt(i), variables.AsNativeArray(), ref GetTransition(graphEntity));
				}
			}).Run();
		}

		/// <summary>
		/// Empty body: the file holds no per-tick work for this task.
		/// </summary>
		private static void Tick(Entity graphEntity, ECGraph graph, ref EDBTaskTriggerClubXP task, ref EDBControlTask control, Unity.Collections.NativeArray<EDBFloat> variables, ref TransitionBlittable transition)
		{
		}
	}
}

/*
 * Each update, this system visits every graph entity that has an anim-exit task buffer and a
 * control buffer. It passes task i, control i and the entity's transition to Tick. Tick and Start
 * both have empty bodies, so nothing is changed.
 */
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public partial class ESExecuteTaskTriggerAnimExit : ESExecuteTask<EDBTaskTriggerAnimExit>, ISystemPauseWithGame
{
	protected override void UpdateAll()
	{
		Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskTriggerAnimExit> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
		{
			for (int i = 0; i < tasks.Length; i++)
			{
				// The same i indexes both buffers, so tasks and controls are paired by position
				// and taskControls must be at least as long as tasks. ElementAt returns refs, so
				// any writes land in the buffers in place.
				Tick(graphEntity, in graph, ref tasks.ElementAt(i), ref taskControls.ElementAt(i), ref GetTransition(graphEntity));
			}
		}).Run();
	}

	private static void Start(Entity graphEntity, ref EDBTaskTriggerAnimExit task, ref EDBControlTask control, ref TransitionBlittable transition)
	{
	}

	/// <summary>
	/// Empty body, as Start.
	/// </summary>
	private static void Tick(Entity graphEntity, in ECGraph graph, ref EDBTaskTriggerAnimExit task, ref EDBControlTask control, ref TransitionBlittable transition)
	{
	}
}

/*
 * Each update, schedules a parallel pass over entities that hold a graph and a task-control
 * buffer.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
	[UpdateInGroup(typeof(GooseSystemGroup))]
	public class ESPrepareState : SystemBase
	{
	    protected override void OnUpdate()
	    {
	        Entities.ForEach((Entity graphEntity, DynamicBuffer<EDBControlTask> controls, in ECGraph graph) =>
	        {
	        }).ScheduleParallel();
	    }
	}
}

/*
 * Each update, this walks the average-academic-score task buffer of every graph entity. Graphs
 * that are inactive or have an empty buffer are skipped. Each task whose control is Starting or
 * Running goes to Start with its control by reference.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
namespace JALTETOR
{
	public partial class ESExecuteTaskGetAverageAcademicScore : ESExecuteTask<EDBTaskGetAverageAcademicScore>
	{
		
		protected override void UpdateAll()
		{
			this.Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskGetAverageAcademicScore> tasks) =>
			{
				bool inactive = !graph.IsActive || tasks.Length <= 0;
				if (!inactive)
				{
					for (int i = 0; i < tasks.Length; i++)
					{
						bool starting = taskControls[i].State == ETaskControlState.Starting;
						if (starting)
						{
							// ElementAt returns a reference into the buffer, so any change Start
							// makes to the control is written back in place.
							ESExecuteTaskGetAverageAcademicScore.Start(graphEntity, tasks[i], ref taskControls.ElementAt(i));
						}
						else
						{
							bool running = taskControls[i].State == ETaskControlState.Running;
							if (running)
							{
								ESExecuteTaskGetAverageAcademicScore.Start(graphEntity, tasks[i], ref taskControls.ElementAt(i));
							}
						}
					}
				}
			}).WithoutBurst().Run();
		}
		
		private static void Start(Entity graphEntity, in EDBTaskGetAverageAcademicScore task, ref EDBControlTask control)
		{
		}
	}
}

/*
 * For each graph entity whose EDBTaskIsStudentOnCourse buffer changed, this walks every task and
 * hands Start the task, its control entry and its runtime transition. It then stores the copies
 * back. Task i maps to taskControls[graph.CurrentTaskControlIndex[i]] and graph.Runtime.CList1[i],
 * so both lists must cover the task buffer's length.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Ordered after ESPrepareState so the graph state it prepares is in place before these
	/// tasks read it.
	/// </summary>
	[UpdateAfter(typeof(ESPrepareState))]
	public class ESExecuteTaskIsStudentOnCourse : ESExecuteTask<EDBTaskIsStudentOnCourse>, ISystemPauseWithGame
	{
		protected override void UpdateAll()
		{
			Entities
				.WithChangeFilter<EDBTaskIsStudentOnCourse>()
				.WithoutBurst()
				.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskIsStudentOnCourse> tasks) =>
				{
					for (int i = 0; i < tasks.Length; i++)
					{
						EDBTaskIsStudentOnCourse edbtaskIsStudentOnCourse = tasks[i];
						// Buffer and list elements are struct copies, so changes Start makes
						// through ref persist only once they are assigned back below.
						EDBControlTask edbcontrolTask = taskControls[graph.CurrentTaskControlIndex[i]];
						TransitionBlittable transitionBlittable = graph.Runtime.CList1[i];
						ESExecuteTaskIsStudentOnCourse.Start(graphEntity, in edbtaskIsStudentOnCourse, in graph, ref edbcontrolTask, ref transitionBlittable);
						tasks[i] = edbtaskIsStudentOnCourse;
						taskControls[graph.CurrentTaskControlIndex[i]] = edbcontrolTask;
						graph.Runtime.CList1[i] = transitionBlittable;
					}
				}).Run();
		}

		private static void Start(Entity graphEntity, in EDBTaskIsStudentOnCourse task, in ECGraph ecGraph, ref EDBControlTask control, ref TransitionBlittable transition)
		{
		}
	}
}

/*
 * Execution system for club-level task elements. Its static Start receives the graph entity, its
 * ECGraph, the task data, a ClubManager and the task's control record by reference.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[DisableAutoCreation]
	public class ESExecuteTaskGetClubLevel : ESExecuteTask<EDBTaskGetClubLevel>, ISystemPauseWithGame
	{
		private EntityQuery query;

		private ProfilerMarker profilerMarker;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// Control is passed by reference, so Start can write into the caller's control record.
		/// </summary>
		private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetClubLevel task, ClubManager clubManager, ref EDBControlTask control)
		{
		}
	}
}

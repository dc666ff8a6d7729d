/*
 * System class that runs construction-job-info task elements through the generic ESExecuteTask
 * base and implements ISystemPauseWithGame.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
	public class ESExecuteTaskGetConstructionJobInfo : ESExecuteTask<EDBTaskGetConstructionJobInfo>, ISystemPauseWithGame
	{
		private ProfilerMarker profilerMarker;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// Only control is passed by ref, so it is the only argument Tick can change.
		/// </summary>
		private static void Tick(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetConstructionJobInfo task, ref EDBControlTask control)
		{
		}
	}
}

/*
 * Scores the satisfy-needs action, holding CFEHasFreeTime, CFESearchInteraction and
 * CFEActionRoomScore fields with an entity query and a profiler marker for timing its updates.
 */
using static JALTETOR.GameAlgorithmsBurst;
using BELLENO.Core;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
	public class ESActionSatisfyNeedsScore : ESActionScoreSystem, ISystemDebugPauseWithGame
	{
		private CFEHasFreeTime _cfeHasFreeTime;

		private CFESearchInteraction _cfeSearchInteraction;

		private CFEActionRoomScore _cfeActionRoomScore;

		private EntityQuery _query;

		private ProfilerMarker _profilerMarker;

		protected override void OnCreate()
		{
		}

		protected override void UpdateInternal()
		{
		}

		public ESActionSatisfyNeedsScore()
		{
		}
	}
}

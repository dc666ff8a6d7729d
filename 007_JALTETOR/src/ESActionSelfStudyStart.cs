/*
 * Starts the self-study action; its Update override is handed an EntityCommandBuffer for queuing
 * entity changes.
 */
using BELLENO.Core;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
	public class ESActionSelfStudyStart : ESActionStartSystem, ISystemDebugPauseWithGame
	{
		private EntityQuery _query;

		private ProfilerMarker _profilerMarker;

		protected override void Update(EntityCommandBuffer ecb)
		{
		}

		public ESActionSelfStudyStart()
		{
		}
	}
}

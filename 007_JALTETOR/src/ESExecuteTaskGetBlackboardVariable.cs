/*
 * Execution system bound to the blackboard-variable task element. It pauses with the game and
 * keeps an entity query and a profiler marker for its UpdateAll pass.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	/// <summary>
	/// Without automatic creation, Unity does not instantiate this system, so it has to be added to
	/// a world explicitly.
	/// </summary>
	[DisableAutoCreation]
	public class ESExecuteTaskGetBlackboardVariable : ESExecuteTask<EDBTaskGetBlackboardVariable>, ISystemPauseWithGame
	{
		private EntityQuery query;

		private ProfilerMarker profilerMarker;

		protected override void UpdateAll()
		{
		}

		private static void Start(Entity graphEntity, in EDBTaskGetBlackboardVariable task, ref EDBControlTask control)
		{
		}
	}
}

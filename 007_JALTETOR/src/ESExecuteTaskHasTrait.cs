/*
 * Specializes the generic ESExecuteTask system for EDBTaskHasTrait buffer elements and implements
 * ISystemPauseWithGame.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

/// <summary>
/// Runs after ESExecuteTransition within each update.
/// </summary>
[UpdateAfter(typeof(ESExecuteTransition))]
public class ESExecuteTaskHasTrait : ESExecuteTask<EDBTaskHasTrait>, ISystemPauseWithGame
{
	protected override void UpdateAll() { }
	private EntityQuery _query;

	private ProfilerMarker _profilerMarker;
}

using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

/// <summary>
/// Runs after ESControlTask within each update.
/// </summary>
[UpdateAfter(typeof(ESControlTask))]
public class ESExecuteTaskHasTrait : ESExecuteTask<EDBTaskHasTrait>, ISystemPauseWithGame
{
	private EntityQuery _query;

	private ProfilerMarker _profilerMarker;
}

/*
 * Execution system bound to end-match-round task elements, which pauses along with the game; its
 * UpdateAll override has an empty body.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

#nullable disable
namespace JALTETOR;

public class ESExecuteTaskEndMatchRound : ESExecuteTask<EDBTaskEndMatchRound>, ISystemPauseWithGame
{
    protected override void UpdateAll() { }
  private EntityQuery query;
  private ProfilerMarker profilerMarker;
}

/*
 * Execution system for EDBTaskGetActivityInfo elements through its generic base; Tick reads the
 * graph entity, graph and task element, and takes the EDBControlTask control element by reference.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

public class ESExecuteTaskGetActivityInfo : ESExecuteTask<EDBTaskGetActivityInfo>, ISystemPauseWithGame
{
    private EntityQuery query;
    private ProfilerMarker updateMarker;

    protected override void UpdateAll()
    {
    }

    private static void Tick(Entity graphEntity, in ECGraph ecGraph, in EDBTaskGetActivityInfo task, ref EDBControlTask control)
    {
    }
}

using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

/// <summary>
/// Runs after ESPrepareState so graphs started this frame are in place before this task
/// type is handled.
/// </summary>
[UpdateAfter(typeof(ESPrepareState))]
public class ESExecuteTaskHasUnlockedCourse : ESExecuteTask<EDBTaskHasUnlockedCourse>, ISystemPauseWithGame
{
    private EntityQuery query;
    private ProfilerMarker profilerMarker;

    protected override void UpdateAll()
    {
        // UpdateAll returns at once, so Start is never called and no course check happens here.
        return;
    }

    private static void Start(Entity graphEntity, in EDBTaskHasUnlockedCourse task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
    }
}

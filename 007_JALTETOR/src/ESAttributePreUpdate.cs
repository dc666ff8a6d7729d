/*
 * Runs in the shared concurrent pre-update group and is scheduled in parallel. For every
 * ECCharacterAttributes component it replaces the raw, pre, post, block and dampening sets with
 * their ResetForPreUpdate results.
 */
using BELLENO.Core;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;

[UpdateInGroup(typeof(ECSConcurrent_Pre_SystemGroup_Shared))]
public class ESAttributePreUpdate : SystemBase, ISystemPauseWithGame
{
    private EntityQuery attributeTrackersQuery;
    private ProfilerMarker marker;

    protected override void OnUpdate()
    {
        Entities
            .WithStoreEntityQueryInField(ref attributeTrackersQuery)
            .ForEach((ref ECCharacterAttributes stats) =>
             {
                 // Each set is reset by its own ResetForPreUpdate, and the result is assigned back
                 // to the component.
                 stats.raw = stats.raw.ResetForPreUpdate();
                 stats.pre = stats.pre.ResetForPreUpdate();
                 stats.post = stats.post.ResetForPreUpdate();
                 stats.block = stats.block.ResetForPreUpdate();
                 stats.dampening = stats.dampening.ResetForPreUpdate();
             })
            .ScheduleParallel();
    }
}

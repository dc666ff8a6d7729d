/*
 * Runs the social-matchmaking lookup task for each entity the ForEach query matches. The current
 * task element and its control entry are copied out of their buffers by CurrentTaskIndex, handed
 * to GetSocialMatchmakingInfo, then written back at the same index. The job runs in parallel and
 * only reads ECSocialMatch data, so each entity writes only to its own buffers.
 */
using Unity.Collections;
using Unity.Entities;

using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
public partial class ESExecuteTaskGetSocialMatchmakingInfo : ESExecuteTask<EDBTaskGetSocialMatchmakingInfo>, BELLENO.Core.ISystemPauseWithGame
{
    private ComponentDataFromEntity<ECSocialMatch> _cfeSocial;

    protected override void OnCreate()
    {
        base.OnCreate();
    }

    protected override void UpdateAll()
    {
        // Fetched on each update and marked WithReadOnly below, which lets the parallel job read
        // it from many threads at once.
        var socialMatchComponents = GetComponentDataFromEntity<ECSocialMatch>();
        Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskGetSocialMatchmakingInfo> tasks, ref DynamicBuffer<EDBEntity> variables) =>
        {
            var task = tasks[graph.CurrentTaskIndex];
            var control = taskControls[graph.CurrentTaskIndex];
            GetSocialMatchmakingInfo(graphEntity, ref graph, ref task, ref control, ref socialMatchComponents, ref variables);
            // The task and control are struct copies, so without these write-backs the new Status
            // would be lost.
            tasks[graph.CurrentTaskIndex] = task;
            taskControls[graph.CurrentTaskIndex] = control;
        }).WithReadOnly(socialMatchComponents).ScheduleParallel();
    }

    /// <summary>
    /// Stores the item of the graph entity's social match into the task's variable; the task
    /// succeeds when the entity has a match component, else fails.
    /// </summary>
    private static void GetSocialMatchmakingInfo(Entity graphEntity, ref ECGraph graph, ref EDBTaskGetSocialMatchmakingInfo task, ref EDBControlTask control,
        ref ComponentDataFromEntity<ECSocialMatch> socialMatchComponents, ref DynamicBuffer<EDBEntity> variables)
    {
        if (!socialMatchComponents.TryGetComponent(graphEntity, out var socialMatch))
        {
            control.Status = TaskStatus.Fail;
            return;
        }
        task.StoreItemTo.SetIn(ref variables, socialMatch.Item);
        control.Status = TaskStatus.Success;
    }
}

}

/*
 * Defines a graph task buffer element and a system that, on each UpdateAll, passes every such
 * task's graph index to the room manager's visualisation spawn call. For each task, the control
 * entry at that index is read, handed to Start and written back. Start leaves the control state
 * unchanged, and KeepRunningIfComplete returns true.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskSpawnRoomBuildVisualisation
    : ITaskComponent, IBufferElementData, IComponentTimer
{
    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }
    public bool KeepRunningIfComplete => true;
    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    public float UpdateTimer { get; set; }
}

public partial class ESExecuteSpawnRoomBuildVisualisation
    : ESExecuteTask<EDBTaskSpawnRoomBuildVisualisation>
{
    protected override void UpdateAll()
    {
        // Runs on the main thread without Burst, which the static room manager call in Start
        // needs.
        Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskSpawnRoomBuildVisualisation> tasks) =>
        {
            for (int i = 0; i < tasks.Length; i++)
            {
                EDBTaskSpawnRoomBuildVisualisation task = tasks[i];
                // IdxInGraph indexes the graph's control buffer, so it must be below
                // taskControls.Length or the indexer throws.
                EDBControlTask control = taskControls[task.IdxInGraph];
                Start(graphEntity, in task, ref control);
                taskControls[task.IdxInGraph] = control;
            }
        }).WithoutBurst().Run();
    }

    private static void Start(Entity graphEntity, in EDBTaskSpawnRoomBuildVisualisation task, ref EDBControlTask control)
    {
        EBDRoomManager.EBDRManager.SpawnVisulaization(task.IdxInGraph);
    }
}

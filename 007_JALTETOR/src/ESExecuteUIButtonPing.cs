/*
 * Finishes UI-button ping tasks: when a graph's current task control is active, it is marked
 * completed and one ping is added to UIButtonGraph for that activation.
 */
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
    public partial class ESExecuteUIButtonPing : ESExecuteTask<EDBTaskStartPing>
    {
        protected override void UpdateAll()
        {
            // Runs on the main thread without Burst, as Start calls a managed static UI method.
            Entities
                .WithChangeFilter<EDBTaskStartPing>()
                .WithChangeFilter<EDBControlTask>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskStartPing> tasks) =>
                {
                    Start(graphEntity, tasks[graph.CurrentTaskIndex], ref taskControls.ElementAt(graph.CurrentTaskIndex));
                })
                .WithoutBurst()
                .Run();
        }

        private static void Start(Entity graphEntity, in EDBTaskStartPing task, ref EDBControlTask control)
        {
            // Only an active control triggers; clearing it keeps later passes from pinging again.
            if (control.IsActive)
            {
                control.IsActive = false;
                control.IsCompleted = true;

                BELLENO.Game.UI.UIButtonGraph.AddPing();
            }
        }
    }
}

/*
 * Finishes plot-ping tasks on the main thread: when a graph's current task control is active, it
 * is flipped to completed in the same pass, with no other work.
 */
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using BELLENO.Game;

namespace JALTETOR
{
  public partial class ESExecutePlotPing : ESExecuteTask<EDBTaskStartPlotPing>
  {
    protected override void UpdateAll()
    {
      Entities
        .WithChangeFilter<EDBTaskStartPlotPing>()
        .WithChangeFilter<EDBControlTask>()
        .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskStartPlotPing> tasks) =>
        {
          // CurrentTaskIndex must be in range for both buffers; ElementAt returns a reference, so
          // the flag writes land in the buffer.
          Start(graphEntity, tasks[graph.CurrentTaskIndex], ref taskControls.ElementAt(graph.CurrentTaskIndex));
        })
        .WithoutBurst()
        .Run();
    }

    private static void Start(
      Entity graphEntity,
      in EDBTaskStartPlotPing task,
      ref EDBControlTask control)
    {
      if (control.IsActive)
      {
        control.IsActive = false;
        control.IsCompleted = true;
      }
    }
  }
}

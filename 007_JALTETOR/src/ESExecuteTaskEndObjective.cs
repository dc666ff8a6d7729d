/*
 * On each update, walks every graph entity that has end-objective tasks and, for each task whose
 * control entry is Running, resolves its objective entity relative to the graph. Objectives that
 * resolve to null, no longer exist or lack EDBClassObjective are skipped. Each remaining one is
 * wrapped with an ObjectiveDefinition built from it and queued in a request list, which is emptied
 * once the pass ends.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
  public class ESExecuteTaskEndObjective : ESExecuteTask<EDBTaskEndObjective>
  {
    private List<Request> _buffer = new List<Request>();
    private ProfilerMarker _profilerMarker = new ProfilerMarker("TaskEndObjective");

    protected override void UpdateAll()
    {
      if (_buffer == null)
      {
        return;
      }

      Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskEndObjective> tasks) =>
      {
        foreach (EDBTaskEndObjective item in tasks.AsNativeArray())
        {
          // IdxInGraph is the task's position in the graph's control buffer, so the two buffers
          // must stay aligned.
          EDBControlTask control = taskControls[item.IdxInGraph];
          if (control.State != ETaskControlState.Running)
          {
            continue;
          }
          Entity objective = item.ObjectiveInstance.GetIn(graphEntity);
          if (objective == Entity.Null || !EntityManager.Exists(objective) || !EntityManager.HasComponent<EDBClassObjective>(objective))
          {
            continue;
          }

          Request request = new Request();
          request.Instance = objective;
          request.Definition = new ObjectiveDefinition(objective, EntityManager);
          _buffer.Add(request);
        }
      }).WithoutBurst().Run();

      _buffer.Clear();
    }

    private void Start(Entity graphEntity, in EDBTaskEndObjective task, ref EDBControlTask control)
    {
    }

    private class Request
    {
      public Entity Instance;
      public ObjectiveDefinition Definition;
    }
  }
}

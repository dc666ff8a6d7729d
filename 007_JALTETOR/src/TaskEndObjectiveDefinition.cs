/*
 * Authoring definition for an end-objective task, pairing an objective definition with a dynamic
 * entity reference serialized by reference; its validation step performs no checks.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
  [Serializable]
  public class TaskEndObjectiveDefinition : TaskDefinition<EDBTaskEndObjective>
  {
      protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

    public ObjectiveDefinition Objective;
    [SerializeReference]
    public DynamicEntity ObjectiveInstance;
  }
}

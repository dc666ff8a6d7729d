using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
  [Serializable]
  public class TaskEndObjectiveDefinition : TaskDefinition<EDBTaskEndObjective>
  {
    public ObjectiveDefinition Objective;
    /// <summary>
    /// SerializeReference keeps the concrete DynamicEntity subtype when this field is serialized.
    /// </summary>
    [SerializeReference]
    public DynamicEntity ObjectiveInstance;
  }
}

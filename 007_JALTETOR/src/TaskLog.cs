/*
 * Defines a graph log task. TaskLogDefinition holds the authored message, level and arguments.
 * CreateBlittable copies the definition's UID and level into an EDBTaskLog buffer element.
 * Validation reports an error when no message is set.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
  [Serializable]
  public struct EDBTaskLog : ITaskComponent, IBufferElementData, IComponentTimer
  {
    /// <summary>
    /// Set from the definition's Level in CreateBlittable; the element holds no message text.
    /// </summary>
    public LogLevel level;

    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    /// <summary>
    /// Fixed to false for every log element, while the look-at element returns true.
    /// </summary>
    public bool KeepRunningIfComplete => false;

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }
  }

  [Serializable]
  public class TaskLogDefinition : TaskDefinition<EDBTaskLog>
  {
    [SerializeReference]
    public StaticString Message;

    public LogLevel Level;

    [SerializeReference]
    public List<DynamicVar> Arguments;

    /// <summary>
    /// Only the UID and level reach the element, so Message and Arguments stay on the definition.
    /// </summary>
    public override void CreateBlittable(ref EDBTaskLog element, GraphDefinition graph)
    {
      element.DefinitionUID = DefinitionUID;
      element.level = Level;
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
      if (Message == null)
        RaiseValidation(nameof(Message) + " is null", context, state, withRuntimeLog, LogLevel.Error);
    }
  }

  public class ESExecuteTaskLog : ESExecuteTask<EDBTaskLog>
  {
      protected override void UpdateAll() { }

  }
}

/*
 * Defines a serializable dynamic-buffer element for one graph task, holding its definition id, its
 * index in the graph and an update timer, and always reporting that it keeps running once
 * complete.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine.Scripting;

#nullable disable
namespace JALTETOR;

[Serializable]
[Preserve]
public struct EDBTaskClearTimelinePauseMarker : ITaskComponent, IBufferElementData, IComponentTimer
{
  [field: UnityEngine.SerializeField]
  [CreateProperty]
  public int DefinitionUID { get; set; }

  public bool KeepRunningIfComplete => true;

  [field: UnityEngine.SerializeField]
  [CreateProperty]
  public int IdxInGraph { get; set; }

  [CreateProperty]
  public float UpdateTimer { get; set; }
}

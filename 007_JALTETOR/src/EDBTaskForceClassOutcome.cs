/*
 * Buffer element for a force-class-outcome task, holding the same definition id, graph index and
 * update timer as the end-objective element, but no entity reference.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
  [System.Serializable]
  public struct EDBTaskForceClassOutcome : ITaskComponent, IBufferElementData, IComponentTimer
  {
    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }
    public bool KeepRunningIfComplete { get; }
    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    public float UpdateTimer { get; set; }
  }
}

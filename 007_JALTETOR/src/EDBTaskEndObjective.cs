/*
 * Buffer element for one end-objective task on a graph entity, holding its definition id, its
 * index into the graph's task control buffer, an update timer and an objective entity reference
 * resolved against the graph.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
  [System.Serializable]
  public struct EDBTaskEndObjective : ITaskComponent, IBufferElementData, IComponentTimer
  {
    public EntityBlittable ObjectiveInstance;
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

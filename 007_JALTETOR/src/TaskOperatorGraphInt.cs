/*
 * Integer counterpart of the float operator task. The blittable element holds int operands, an
 * Operator and a result slot, plus definition id, graph index and timer. The definition is typed
 * to this element and holds polymorphic IInt sources and a DynamicInt result.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
 [System.Serializable]
 public struct EDBTaskOperatorGraphInt : ITaskComponent, IBufferElementData, IComponentTimer
 {
  public IntBlittable Left;
  public Operator Operator;
  public IntBlittable Right;
  public IntBlittable Result;
  [CreateProperty]
  [field: SerializeField]
  public int DefinitionUID { get; set; }
  /// <summary>
  /// These attributes place the backing field in Unity serialization and expose the value to
  /// Unity.Properties.
  /// </summary>
  [CreateProperty]
  [field: SerializeField]
  public int IdxInGraph { get; set; }
  [CreateProperty]
  public float UpdateTimer { get; set; }
  public bool KeepRunningIfComplete
  {
   get
   {
    // The value is constant, so no element ever reports true.
    return false;
   }
  }
 }

 [System.Serializable]
 public class TaskOperatorGraphIntDefinition : TaskDefinition<EDBTaskOperatorGraphInt>
 {
  [SerializeReference]
  public IInt Left;
  public Operator Operator;
  [SerializeReference]
  public IInt Right;
  [SerializeReference]
  public DynamicInt Result;
  public override void CreateBlittable(ref EDBTaskOperatorGraphInt element, GraphDefinition graph)
  {
  }

  protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
  {
  }
 }
}

/*
 * Declares a graph task that combines two float operands through an Operator into a result slot.
 * It has three pieces: a serializable definition holding polymorphic float sources for authoring,
 * a blittable buffer element with matching fields for entities, and an execution system typed to
 * that element that also implements ISystemPauseWithGame. The definition is generic over the
 * element type, which ties the two together.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
 [System.Serializable]
 public struct EDBTaskOperatorGraphFloat : ITaskComponent, IBufferElementData, IComponentTimer
 {
  public FloatBlittable Left;
  public Operator Operator;
  public FloatBlittable Right;
  public FloatBlittable Result;
  /// <summary>
  /// CreateProperty exposes the value to Unity.Properties, and field: SerializeField targets the
  /// auto-property's hidden backing field, so Unity serializes the value.
  /// </summary>
  [CreateProperty]
  [field: SerializeField]
  public int DefinitionUID { get; set; }
  [CreateProperty]
  [field: SerializeField]
  public int IdxInGraph { get; set; }
  /// <summary>
  /// Without SerializeField, the timer's private backing field is not serialized by Unity, unlike
  /// DefinitionUID and IdxInGraph.
  /// </summary>
  [CreateProperty]
  public float UpdateTimer { get; set; }
  public bool KeepRunningIfComplete
  {
   get
   {
    return false;
   }
  }
 }

 [System.Serializable]
 public class TaskOperatorGraphFloatDefinition : TaskDefinition<EDBTaskOperatorGraphFloat>
 {
  /// <summary>
  /// SerializeReference stores whichever concrete IFloat implementation is assigned, rather than a
  /// fixed field layout.
  /// </summary>
  [SerializeReference]
  public IFloat Left;
  public Operator Operator;
  [SerializeReference]
  public IFloat Right;
  [SerializeReference]
  public DynamicFloat Result;
  public override void CreateBlittable(ref EDBTaskOperatorGraphFloat element, GraphDefinition graph)
  {
  }

  protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
  {
  }
 }

 public class ESExecuteTaskOperatorGraphFloat : ESExecuteTask<EDBTaskOperatorGraphFloat>, ISystemPauseWithGame
 {
  private EntityQuery EntityQuery;

  protected override void UpdateAll()
  {
  }

  private static void Start(Entity graphEntity, [In] ref EDBTaskOperatorGraphFloat task, ref EDBControlTask control, ref DynamicBuffer<EDBFloat> variables)
  {
  }
 }
}

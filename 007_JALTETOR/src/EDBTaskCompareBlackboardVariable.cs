/*
 * Defines a serializable dynamic-buffer element holding one variable comparison task: where to
 * search for the node, which hashed variable to read and with which operation, one compare-to
 * value per supported type, and the transitions for a match or a failure.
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
public struct EDBTaskCompareBlackboardVariable : ITaskComponent, IBufferElementData, IComponentTimer
{
  public TransitionBlittable TransitionFail;
  public TransitionBlittable TransitionMatch;
  public SNodeSearch Search;
  /// <summary>
  /// The variable is identified here by an integer hash, not by its name.
  /// </summary>
  public int VariableHash;
  public VarType VariableType;
  public ComparingOperation VariableOperation;
  public IntBlittable CompareToInt;
  public FloatBlittable CompareToFloat;
  public BoolBlittable CompareToBool;

  public bool KeepRunningIfComplete => true;

  [field: UnityEngine.SerializeField]
  [CreateProperty]
  public int DefinitionUID { get; set; }

  [field: UnityEngine.SerializeField]
  [CreateProperty]
  public int IdxInGraph { get; set; }

  [CreateProperty]
  public float UpdateTimer { get; set; }
}

/*
 * Holds the authoring settings of a blackboard-variable comparison task and checks them before
 * use; its runtime element type is EDBTaskCompareBlackboardVariable. CreateBlittable is the
 * override that receives that element together with the graph. GetEvents reports no event list.
 * ValidateDataInternal runs a series of independent checks and logs each problem it finds without
 * returning early, so one call can report several issues, for example both a bad operation and a
 * missing bool value.
 */
using BELLENO.Core.GOOSE;
using System;
using System.Collections.Generic;
using UnityEngine.Scripting;

#nullable disable
namespace JALTETOR;

[Serializable]
[Preserve]
public partial class TaskCompareBlackboardVariableDefinition : TaskDefinition<EDBTaskCompareBlackboardVariable>
{
  /// <summary>
  /// Expected target type that the reference node's own type is checked against during validation.
  /// </summary>
  public TargetType FindAmong;
  [UnityEngine.SerializeReference]
  public DynamicEntity ReferenceNode;
  [UnityEngine.SerializeReference]
  public StaticString VariableName;
  public VarType VariableType;
  public ComparingOperation VariableOperation;
  [UnityEngine.SerializeReference]
  public IInt CompareToInt;
  [UnityEngine.SerializeReference]
  public IFloat CompareToFloat;
  [UnityEngine.SerializeReference]
  public IBool CompareToBool;

  public override void CreateBlittable(
    ref EDBTaskCompareBlackboardVariable element,
    GraphDefinition graph)
  {
  }

  /// <summary>
  /// Returns null rather than an empty list.
  /// </summary>
  public override List<StaticString> GetEvents() => null;

  protected override void ValidateDataInternal(
    GraphDefinition context,
    StateDefinition state,
    bool withRuntimeLog)
  {
    // Logs whenever the reference uses the caster kernel, whatever the context; the message names
    // the current context.
    if (this.ReferenceNode.KernelType == NodeSelectorKernelType.CasterKernel)
    {
      string runtimeLogInsertion = CTXT.ToRuntimeLogInsertion(context.Context);
      this.Log("!!!!Secondary actors only found in Ability Behaviors, not " + runtimeLogInsertion + "!!!!");
    }
    if (!this.ReferenceNode.CheckCorrectTargetType(this.FindAmong))
    {
      string runtimeLogInsertion = CTXT.ToRuntimeLogInsertion(context.Context);
      this.Log("Referenced node to compare to is of type " + this.ReferenceNode.TargetType.ToString() + " in " + runtimeLogInsertion + context.Context.LogQString());
    }
    // The three compare-to values are joined into one string with a space between each and passed
    // as extra detail; a null value adds nothing but its space, so three nulls give two spaces.
    if (!this.ReferenceNode.CheckAllowedSpawnTypes(context, state, withRuntimeLog, this.Name, this.TaskType, "" + this.CompareToInt + " " + this.CompareToFloat + " " + this.CompareToBool))
      this.Log("Reference node of type " + this.ReferenceNode.SpawnSelectorType + " not allowed in " + context.Context.LogQString());
    // Skipped for the Global context and when IsOnActor is null; otherwise the reference node's
    // actor must match the context's actor.
    if (CTXT.Global != context.Context && context.IsOnActor != null && !context.IsOnActor.IsSameAs(this.ReferenceNode.OnActor))
    {
      string runtimeLogInsertion = CTXT.ToRuntimeLogInsertion(context.Context);
      this.Log("Reference target must be defined as the caster unless the ability is Global. Reference selector: " + this.ReferenceNode.CompileToCompactDisplayString() + ", in " + runtimeLogInsertion);
    }
    // A reference that uses the targeting position needs the context to include TargetingGrid
    // events, or the problem is logged.
    if (!context.Context.Has(NodeSelectorWithEvents.TargetingGrid) && this.ReferenceNode.UsesTargetingPosition())
    {
      string runtimeLogInsertion = CTXT.ToRuntimeLogInsertion(context.Context);
      this.Log("This task is using " + this.ReferenceNode.CompileToCompactDisplayString() + " used in " + runtimeLogInsertion + ", but the context does not have events about when the TargetingPosition chanages!  Add the EventTargetingGrid event to the context!");
    }
    if (this.VariableType == VarType.Int)
    {
      // NilInt means that no value was chosen, and the division check is applied only once a real
      // value is set.
      if (this.CompareToInt is NilInt)
      {
        this.Log("Please select an int to compare against in " + context.Context.LogQString());
      }
      else
      {
        // Equal or Different against a Division value is rejected; any other operation with the
        // same Division value passes this check.
        if ((this.VariableOperation == ComparingOperation.Equal || this.VariableOperation == ComparingOperation.Different) && this.CompareToInt is Division)
          this.Log("Logical operation not supported! Please do not used Equality on int division results for " + context.Context.LogQString());
      }
    }
    else if (this.VariableType == VarType.Bool)
    {
      // Bools support only Equal and Different; this check and the NilBool check below can both
      // log in the same call.
      if (this.VariableOperation != ComparingOperation.Equal && this.VariableOperation != ComparingOperation.Different)
        this.Log("Logical operation not supported! Please change '" + this.VariableOperation.ToReadableString() + "' to Equals or Not Equals, in " + context.Context.LogQString());
      if (this.CompareToBool is NilBool)
        this.Log("Please select a bool to compare against in " + context.Context.LogQString());
    }
    else
    {
      // Reached by any VarType other than Int or Bool, and logged with the variable's name.
      this.Log("Variable " + this.VariableName.Value + " in " + context.Context.LogQString() + " not handled by this task!");
    }
  }
}

/*
 * Serializable definition of a blackboard count check, turned into an EDBTaskCheckBlackboardCount
 * by CreateBlittable for a given GraphDefinition. It holds a node search, a threshold and one
 * event name for each comparison outcome. It also holds a blackboard variable with its type,
 * operation and three typed compare values. GetEvents and ValidateDataInternal override
 * TaskDefinition; validation receives the graph and state plus a logging flag.
 */
namespace JALTETOR;

/// <summary>
/// Serialized task data for <see cref="EDBTaskCheckBlackboardCount"/>
/// </summary>
[System.Serializable]
public class TaskCheckBlackboardCountDefinition : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskCheckBlackboardCount>
{
    /// <summary>
    /// Serializable search form; the runtime element keeps the blittable SNodeSearch instead.
    /// </summary>
    public BELLENO.Core.GOOSE.NodeSearch Search;

    public bool IncludeGroups;

    /// <summary>
    /// SerializeReference makes Unity store the concrete subtype held here, not only the base type.
    /// </summary>
    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.StaticInt ThresholdCount;
    
    /// <summary>
    /// The three event names pair with TransitionIfLess, TransitionIfEqual and TransitionIfMore on
    /// the runtime element.
    /// </summary>
    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.StaticString EventIfLess;

    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.StaticString EventIfEqual;
    
    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.StaticString EventIfMore;

    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.StaticString VariableName;

    public BELLENO.Core.GOOSE.VarType VariableType;

    public VarOperation VariableOperation;

    /// <summary>
    /// Interface-typed and serialized by reference, so any int, float or bool implementation can be
    /// assigned in the editor.
    /// </summary>
    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.IInt CompareToInt;

    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.IFloat CompareToFloat;

    [UnityEngine.SerializeReference]
    public BELLENO.Core.GOOSE.IBool CompareToBool;

    public override void CreateBlittable(ref EDBTaskCheckBlackboardCount element, BELLENO.Core.GOOSE.GraphDefinition graph)
    {

    }

    public override System.Collections.Generic.List<BELLENO.Core.GOOSE.StaticString> GetEvents()
    {
        return null;
    }

    protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
    {

    }
}

/*
 * Buffer element for a blackboard count check, filled from TaskCheckBlackboardCountDefinition
 * through its CreateBlittable. It stores the search and comparison settings, an int threshold and
 * three transitions, one for each outcome of comparing against that threshold: less, more or
 * equal.
 */
namespace JALTETOR;

/// <summary>
/// Task component for <see cref="TaskCheckBlackboardCountDefinition"/>
/// </summary>
[System.Serializable]
public struct EDBTaskCheckBlackboardCount : BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
{
    /// <summary>
    /// The three transitions match the definition's EventIfLess, EventIfMore and EventIfEqual, each
    /// relative to ThresholdCount.
    /// </summary>
    public BELLENO.Core.GOOSE.TransitionBlittable TransitionIfLess;

    public BELLENO.Core.GOOSE.TransitionBlittable TransitionIfMore;

    public BELLENO.Core.GOOSE.TransitionBlittable TransitionIfEqual;

    /// <summary>
    /// Blittable search form, held so the element carries no managed references.
    /// </summary>
    public BELLENO.Core.GOOSE.SNodeSearch Search;

    public SCompareBlackboard Compare;

    public int ThresholdCount;

    /// <summary>
    /// The definition exposes IncludeGroups rather than a field of this name.
    /// </summary>
    public bool IncludeNonPhysical;

    public bool KeepRunningIfComplete
    {
        get
        {
            // Always false.
            return default(bool);
        }
    }

    [Unity.Properties.CreatePropertyAttribute]
    [field: UnityEngine.SerializeField]
    public int DefinitionUID
    {
        get; set;
    }

    [Unity.Properties.CreatePropertyAttribute]
    [field: UnityEngine.SerializeField]
    public int IdxInGraph
    {
        get; set;
    }

    [Unity.Properties.CreatePropertyAttribute]
    public float UpdateTimer
    {
        get; set;
    }
}

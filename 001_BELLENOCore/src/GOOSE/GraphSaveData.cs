using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
public struct GraphSaveData //NOTE: We don't push this in online since we have BB* variables that allow to override state
{
    public int                  DefinitionID;
    public int                  DefinitionHash;

    public int                  ActiveStateIndexSync; // Determines which state should the graph become after receiving this data on remote location. We can sync the controls over the same variable

    public int                  CheckpointStateID;

    //Currently unused but serialized
    public int                  ActiveStateIndex;

    public TransitionBlittable  Transition;
    public bool                 IsTransitionHighPriority;

    /// <summary>
    /// Array fields are null in a default-constructed value; readers must handle that.
    /// </summary>
    public EDBInt[] IntVars;

    public EDBFloat[] FloatVars;

    public EDBBool[] BoolVars;
    public EDBVector3[] Vector3Vars;

    public int[] EntityIDVars;

    public EDBControlTask[] TaskControls;

    /// <summary>
    /// Entries come from ITaskNode.Save and keep IdxInGraph to match their task.
    /// </summary>
    public ITaskSaveData[] Tasks;
}
}

/*
 * Snapshot of one graph's run state for saving. It holds the definition the state came from, the
 * active and checkpoint states, the pending transition, typed variable values, task and control
 * state, the event queue, transition triggers and transform inputs.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
public struct GraphSaveData //NOTE: We don't push this in online since we have BB* variables that allow to override state
{
    /// <summary>
    /// Identify the graph definition the snapshot belongs to, both by ID and by hash.
    /// </summary>
    public int                  DefinitionID;
    public int                  DefinitionHash;

    public int                  ActiveStateIndexSync; // Determines which state should the graph become after receiving this data on remote location. We can sync the controls over the same variable

    /// <summary>
    /// Mirrors ECGraph.CheckpointStateID.
    /// </summary>
    public int                  CheckpointStateID;

    //Currently unused but serialized
    public int                  ActiveStateIndex;

    /// <summary>
    /// Mirror ECGraph's pending Transition and its high-priority flag.
    /// </summary>
    public TransitionBlittable  Transition;
    public bool                 IsTransitionHighPriority;

    /// <summary>
    /// Graph variable values, with one array for each value type.
    /// </summary>
    public EDBInt[] IntVars;

    public EDBFloat[] FloatVars;

    public EDBBool[] BoolVars;
    public EDBVector3[] Vector3Vars;

    /// <summary>
    /// Entity variables are kept as integer IDs rather than Entity handles.
    /// </summary>
    public int[] EntityIDVars;

    /// <summary>
    /// Task control entries, of the element type used by the control buffer passed to
    /// ITaskNode.Initialize.
    /// </summary>
    public EDBControlTask[] TaskControls;

    /// <summary>
    /// Per-task save records, each of which finds its task through IdxInGraph.
    /// </summary>
    public ITaskSaveData[] Tasks;

    /// <summary>
    /// The event queue, stored as an int array.
    /// </summary>
    public int[] EventQueue;
    /// <summary>
    /// Out and in transition triggers, each split by controller, node and target.
    /// </summary>
    public EDBOutTransitionTrigger[] OutTransitionController;
    public EDBOutTransitionNodeTrigger[] OutTransitionNode;
    public EDBOutTransitionTargetTrigger[] OutTransitionTarget;
    public EDBInTransitionTrigger[] InTransitionController;
    public EDBInTransitionNodeTrigger[] InTransitionNode;
    public EDBInTransitionTargetTrigger[] InTransitionTarget;
    /// <summary>
    /// Control task state, with one array for each combination of value types, from single types
    /// through pairs and triples to the Ref variants.
    /// </summary>
    public EDBBoolControlTask[] BoolControls;
    public EDBFloatControlTask[] FloatControls;
    public EDBIntControlTask[] IntControls;
    public EDBBoolBoolControlTask[] BoolBoolControls;
    public EDBBoolFloatControlTask[] BoolFloatControls;
    public EDBBoolIntControlTask[] BoolIntControls;
    public EDBBoolStringControlTask[] BoolStringControls;
    public EDBFloatBoolControlTask[] FloatBoolControls;
    public EDBFloatFloatControlTask[] FloatFloatControls;
    public EDBFloatIntControlTask[] FloatIntControls;
    public EDBFloatStringControlTask[] FloatStringControls;
    public EDBIntBoolControlTask[] IntBoolControls;
    public EDBIntFloatControlTask[] IntFloatControls;
    public EDBIntIntControlTask[] IntIntControls;
    public EDBIntStringControlTask[] IntStringControls;
    public EDBStringBoolControlTask[] StringBoolControls;
    public EDBStringFloatControlTask[] StringFloatControls;
    public EDBStringIntControlTask[] StringIntControls;
    public EDBStringStringControlTask[] StringStringControls;
    public EDBIntStringIntControlTask[] IntStringIntControls;
    public EDBStringIntStringControlTask[] StringIntStringControls;
    public EDBIntStringRefControlTask[] IntStringRefControls;
    public EDBStringIntRefControlTask[] StringIntRefControls;
    public EDBStringStringRefControlTask[] StringStringRefControls;
    /// <summary>
    /// State of the action systems and the utility planning systems.
    /// </summary>
    public EDBActionSystem[] ActionSystems;
    public EDBUtilityPlanningSystem[] UtilitySystems;
    /// <summary>
    /// Transform inputs, grouped by value kind: vectors, quaternions, ints, floats and bools.
    /// </summary>
    public TransformVector3Input[] VectorInput;
    public TransformQuaternionInput[] QuaternionInput;
    public TransformIntInput[] IntInput;
    public TransformFloatInput[] FloatInput;
    public TransformBoolInput[] BoolInput;
}
}

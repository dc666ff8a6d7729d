using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// A character's plan-running agent: the plan action running, its path request and its state.
/// </summary>
public struct ECActionGoalAgentWithGOAP : IComponentData
{
    public SyncedOptional<short> currentPlanActionEntityHashCode;

    public float3 pathDestination;
    public float pathRequestTime;
    public float pathStuckTimestamp;
    public bool forceUpdatePath;
    public ActionState state;

    /// <summary> Time the agent was (re)built at. </summary>
    public float CreatedTime;

    public ECActionGoalAgentWithGOAP(float elapsedTime)
    {
        this = default;
        CreatedTime = elapsedTime;
        pathRequestTime = elapsedTime;
        pathStuckTimestamp = elapsedTime;
    }
}

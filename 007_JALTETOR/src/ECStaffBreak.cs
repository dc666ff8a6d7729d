using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A requested break and an active break are tracked by separate flags, so a request can exist
/// before the break starts.
/// </summary>
public struct ECStaffBreak : IComponentData
{
	public float breakLengthCached;
	public float energyRecoverCached;
	public float lowNeedEnergyCached;
	public float breakRequestFirstTimestamp;
	public Entity staffBreakOnBreak;

	public bool OnBreak;

	public bool Request;

	public float TimeBreakStarted;

	public float TimeBreakEnded;
}

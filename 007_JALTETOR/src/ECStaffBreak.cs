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

	/// <summary>
	/// The kind of break in progress (Null when none) and the share of it still to run.
	/// </summary>
	public Type current;
	public float percentLeft;

	public enum Type
	{
		Null,
		Short,
		Long
	}
}

using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Timer of a mineable item: counts down while running, and records when its explosion started and when it finished.
/// </summary>
public struct ECMineable : IComponentData
{
	/// <summary>
	/// Seconds left; zero or below means idle or finished.
	/// </summary>
	public float timeOut;

	public float explosionStartTime;

	public float finishTime;
}

using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Value mapping helpers for the environment ratings.
/// </summary>
public static class MathUtils
{
	/// <summary>
	/// The least divisor a rating is mapped against, so a zero or tiny sum does not blow up the scale.
	/// </summary>
	public const float ValueContinuity = 1f;

	/// <summary>
	/// Maps value in 0..inMax onto outMin..outMax, floored: the ratio is first cut to the given number of steps.
	/// </summary>
	public static int MapValueFloorInt(float value, float inMax, int outMin, int outMax, int steps)
	{
		float ratio = Mathf.Clamp01(value / inMax);
		if (steps > 1)
			ratio = Mathf.Floor(ratio * (steps - 1)) / (steps - 1);
		return outMin + Mathf.FloorToInt(ratio * (outMax - outMin));
	}
}

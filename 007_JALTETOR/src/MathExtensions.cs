namespace JALTETOR;

/// <summary>
/// Number helpers.
/// </summary>
public static class MathExtensions
{
	/// <summary>
	/// Maps the value from the input range onto the output range (not clamped); the output minimum for an empty input range.
	/// </summary>
	public static float Map(float value, float inMin, float inMax, float outMin, float outMax)
	{
		if (inMax == inMin)
			return outMin;
		return outMin + (value - inMin) * (outMax - outMin) / (inMax - inMin);
	}
}

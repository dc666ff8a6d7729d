namespace JALTETOR
{
	/// <summary>
	/// Quadratic easing between two values.
	/// </summary>
	public static class Quadratic
	{
		/// <summary>
		/// Eases out: fast at the start, slowing to the end value as t goes from 0 to 1.
		/// </summary>
		public static float Out(float start, float end, float t)
		{
			float inverse = 1f - t;
			return start + (end - start) * (1f - inverse * inverse);
		}
	}
}

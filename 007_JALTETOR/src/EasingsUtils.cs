using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Easing curves over a normalised time t in [0, 1].
	/// </summary>
	public static class EasingsUtils
	{
		public enum Functions
		{
			Linear,
			Quadratic,
			Cubic,
			Sine
		}

		/// <summary>
		/// Eases t out with the given curve: fast at the start, slowing to 1 at t = 1. t is clamped to [0, 1].
		/// </summary>
		public static float EaseOutF(float t, Functions function)
		{
			t = Mathf.Clamp01(t);
			float u = 1f - t;
			switch (function)
			{
				case Functions.Quadratic:
					return 1f - u * u;
				case Functions.Cubic:
					return 1f - u * u * u;
				case Functions.Sine:
					return Mathf.Sin(t * Mathf.PI * 0.5f);
				default:
					return t;
			}
		}
	}
}

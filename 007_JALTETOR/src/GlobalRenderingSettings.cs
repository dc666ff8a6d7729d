using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The frame rate the game renders at: lowered while a menu rebuilds, then set back.
	/// </summary>
	public class GlobalRenderingSettings : SingletonMonoBehaviour<GlobalRenderingSettings>
	{
		/// <summary> The platform's own rate (-1: no target). </summary>
		private const int DefaultFrameRate = -1;

		public void SetTargetFrameRateLow(int frameRate) => Application.targetFrameRate = frameRate;

		public void SetTargetFrameRateDefault() => Application.targetFrameRate = DefaultFrameRate;
	}
}

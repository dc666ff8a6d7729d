using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The debug cheat settings in use.
	/// </summary>
	public class CheatOptions
	{
		/// <summary>
		/// A setting that is only applied when enabled.
		/// </summary>
		public struct OptionalColor
		{
			public bool Enabled;
			public Color Value;
		}

		public bool UseCheats;
		public OptionalColor CameraClearColor;
	}
}

using System;
using System.Diagnostics;

namespace BELLENO.Core
{
	/// <summary>
	/// Clocks that run on real time, whatever the game's time scale.
	/// </summary>
	public static class GlobalTimer
	{
		/// <summary>Seconds since the program started.</summary>
		public static float RealtimeSinceStartupAsFloat => (float)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds;
	}
}

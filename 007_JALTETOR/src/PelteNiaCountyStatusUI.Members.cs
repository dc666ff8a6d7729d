using UnityEngine;

namespace JALTETOR
{
	public partial class PelteNiaCountyStatusUI
	{
		/// <summary>
		/// Seconds to frames at the target frame rate (60 when none is set).
		/// </summary>
		int FPSToTicks(float seconds)
		{
			int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
			return Mathf.RoundToInt(seconds * fps);
		}
	}
}

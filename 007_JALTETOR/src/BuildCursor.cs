using System;
using JALTETOR.BuildEvents.CursorMode;

namespace JALTETOR
{
	/// <summary>
	/// The build cursor; announces when its mode changes.
	/// </summary>
	public static class BuildCursor
	{
		public static event Action<CursorModeChange> OnCursorModeChanged;
	}
}

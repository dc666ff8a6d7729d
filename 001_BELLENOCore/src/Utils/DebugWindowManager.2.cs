namespace BELLENO.Core.Utils
{
	using System;

	using UnityEngine;

	public static partial class DebugWindowManager
	{
		public partial class DebugWindow
		{
			/// <summary>
			/// A new window is shown at once, numbered after the windows made before it, at the given
			/// size (300 x 400 without one).
			/// </summary>
			public DebugWindow(string title, Action<DebugWindow> funcDisplay, Action funcClose, Vector2? defaultDimension = null)
			{
				_title = title;
				_funcDisplay = funcDisplay;
				_funcClose = funcClose;
				_windowID = _windowCount++;
				Vector2 dimension = defaultDimension ?? new Vector2(300.0f, 400.0f);
				_windowRect = new Rect(0.0f, 0.0f, dimension.x, dimension.y);
				_windowHeight = dimension.y;
				Enabled = true;
			}
		}
	}
}

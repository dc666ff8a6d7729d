using System;
using static BELLENO.Core.PlatformUtils;

namespace JALTETOR
{
	/// <summary>
	/// The input icons in use, which follow the controller scheme.
	/// </summary>
	public static class InputIcons
	{
		public static class InputIconsManager
		{
			public static event Action<ControllerType> OnControllerSchemeChange;

			public static void ControllerSchemeChanged(ControllerType controller) => OnControllerSchemeChange?.Invoke(controller);
		}
	}
}

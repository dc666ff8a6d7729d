/*
 * Holds a controller-type enum and a gamepad-exclusive flag that is always false here.
 */
namespace BELLENO.Core
{
	public static class PlatformUtils
	{
		public enum ControllerType
		{
			None,
			KeyboardMouse,
			Gamepad,
			Touch
		}

		public static bool IsOnGamepadExclusivePlatform
		{
			get
			{
				return false;
			}
		}
	}
}

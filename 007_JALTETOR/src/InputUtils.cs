using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Shorthands for the mouse wheel.
	/// </summary>
	public static class InputUtils
	{
		/// <summary>
		/// Button 0 is the primary mouse button. True only in the frame it goes down.
		/// </summary>
		public static bool IsPointerDownThisFrame() => Input.GetMouseButtonDown(0);

		public static bool GetMouseScrollWheelUp() => Input.GetAxis("Mouse ScrollWheel") > 0f;

		public static bool GetMouseScrollWheelDown() => Input.GetAxis("Mouse ScrollWheel") < 0f;
	}
}

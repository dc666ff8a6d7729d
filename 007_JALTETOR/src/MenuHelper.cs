using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Helpers of the menus' navigation.
	/// </summary>
	public static class MenuHelper
	{
		private const float cDeadZone = 0.5f;

		/// <summary>
		/// The direction of the axis's larger component; None inside the dead zone.
		/// </summary>
		public static ENavigationDirection ConvertAxisToNavigationDirection(Vector2 axis)
		{
			if (Mathf.Abs(axis.x) < cDeadZone && Mathf.Abs(axis.y) < cDeadZone)
				return ENavigationDirection.None;
			if (Mathf.Abs(axis.x) >= Mathf.Abs(axis.y))
				return axis.x > 0f ? ENavigationDirection.Right : ENavigationDirection.Left;
			return axis.y > 0f ? ENavigationDirection.Up : ENavigationDirection.Down;
		}
	}
}

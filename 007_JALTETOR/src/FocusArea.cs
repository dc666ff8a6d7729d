using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// An area the view is focused on; the player's focus area is where the player looks.
	/// </summary>
	public class FocusArea
	{
		public static readonly FocusArea PlayerFocusArea = new FocusArea();

		public bool Active;

		public Vector3 FocusPosition;

		public bool IsActive() => Active;
	}
}

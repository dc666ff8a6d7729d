using System;
using UnityEngine.InputSystem;
using static BELLENO.Core.PlatformUtils;

namespace JALTETOR
{
	/// <summary>
	/// The game's controller input: the action that confirms in menus, and a change of the
	/// controller in use.
	/// </summary>
	public static class GameControllerInput
	{
		public static event Action<ControllerType> OnGamePadChanged;

		/// <summary> The action menus show in their prompt for the main choice. </summary>
		public static InputAction PrimaryInputAction { get; set; }
	}
}

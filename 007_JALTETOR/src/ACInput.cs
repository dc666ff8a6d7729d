using BELLENO.Game;
using Rewired;
using static BELLENO.Core.PlatformUtils;

namespace JALTETOR
{
	/// <summary>
	/// The first player's input actions, asked by action id, and the kind of device in use.
	/// </summary>
	public static class ACInput
	{
		private static Player Player => ReInput.players.GetPlayer(0);

		public static ControllerType GetActiveInputType()
		{
			return InputDeviceFilterManager.GetControllerType();
		}

		/// <summary>
		/// Whether the action's button went down this frame.
		/// </summary>
		public static bool OnInput(int actionId)
		{
			return Player.GetButtonDown(actionId);
		}

		/// <summary>
		/// Whether the action's button is held.
		/// </summary>
		public static bool ButtonInput(int actionId)
		{
			return Player.GetButton(actionId);
		}

		/// <summary>
		/// Whether the action's button went down this frame or is held.
		/// </summary>
		public static bool DoubleClickOrHeldInput(int actionId)
		{
			return Player.GetButtonDown(actionId) || Player.GetButton(actionId);
		}
	}
}

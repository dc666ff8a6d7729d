using Rewired;

namespace JALTETOR
{
	/// <summary>
	/// The first player's menu input, read through Rewired.
	/// </summary>
	public class ReInput_PlayerInput
	{
		private readonly Player _player = ReInput.players.GetPlayer(0);

		/// <summary>
		/// True on the frame the menu's cancel button goes down.
		/// </summary>
		public bool GetNavigateCancel() => _player.GetButtonDown("UICancel");
	}
}

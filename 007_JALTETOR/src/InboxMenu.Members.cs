using JALTETOR.UI;
using UnityEngine;

namespace JALTETOR
{
	public partial class InboxMenu
	{
		/// <summary>
		/// The handle that loads the inbox menu; the shortcut closes the menu once it is loaded.
		/// </summary>
		[SerializeField]
		private AsyncMenuHandle _asyncMenuHandle;

		/// <summary>
		/// The animation the message panels play as they open and close.
		/// </summary>
		[SerializeField]
		private Animation _animation;

		private int _currentState;

		private void SetCurrentState(int state)
		{
			this._currentState = state;
		}
	}
}

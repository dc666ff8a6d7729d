namespace JALTETOR
{
	public partial class FrontendUIStartScreen
	{
		/// <summary> True while the screen waits for the key that starts the game. </summary>
		private bool _acceptingInput = true;

		/// <summary> True once a close has been asked for and not yet taken back. </summary>
		private bool _closeMenuRequested;

		private void AcceptNextInput()
		{
			_acceptingInput = true;
		}

		private void ResetCloseMenuEvent()
		{
			_closeMenuRequested = false;
		}
	}
}

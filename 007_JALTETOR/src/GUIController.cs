namespace JALTETOR
{
	/// <summary>
	/// Blocks the GUI's input while a menu rebuilds itself.
	/// </summary>
	public class GUIController
	{
		public static GUIController Instance { get; } = new GUIController();

		public bool IsBlocking { get; private set; }

		public void ShowGUIBlocker() => IsBlocking = true;

		public void HideGUIBlocker() => IsBlocking = false;
	}
}

namespace JALTETOR
{
	/// <summary>
	/// Counts the UI elements that need the mouse cursor free; the cursor is locked while none is
	/// registered.
	/// </summary>
	public static class MouseLockManager
	{
		private static int _unlockElements;

		public static void RegisterMouseUnlockElement()
		{
			_unlockElements++;
		}

		public static void UnregisterMouseUnlockElement()
		{
			if (_unlockElements > 0)
				_unlockElements--;
		}

		public static bool IsCursorLocked() => _unlockElements == 0;
	}
}

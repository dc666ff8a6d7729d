namespace JALTETOR
{
	/// <summary>
	/// Push notifications; a menu that covers them adds an override while it is open and removes it on close.
	/// </summary>
	public static class PushNotificationSystem
	{
		private static int _displayableOverrides;

		public static void AddDisplayableOverride() => _displayableOverrides++;

		public static void RemoveDisplayableOverride() => _displayableOverrides--;
	}
}

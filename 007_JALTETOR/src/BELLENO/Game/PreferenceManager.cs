namespace BELLENO.Game
{
	/// <summary>
	/// Keeps the player identifier the online login sends as the game preference, and the name the
	/// last login was stored under.
	/// </summary>
	public static class PreferenceManager
	{
		/// <summary>
		/// The identifier used when the player has set none.
		/// </summary>
		public const string DefaultPlatformPreference = "steam";

		private static string _platformPreference;

		public static string StoredLoginName { get; private set; }

		/// <summary>
		/// Keeps the preference stored for this user if there is one, else the default.
		/// </summary>
		public static void SetPlatformPreferenceOrDefault(string username)
		{
			if (string.IsNullOrEmpty(_platformPreference) || StoredLoginName != username)
				_platformPreference = DefaultPlatformPreference;
		}

		public static string GetPlatformPreference() => string.IsNullOrEmpty(_platformPreference) ? DefaultPlatformPreference : _platformPreference;

		public static void StoreLoginInfo(string username)
		{
			StoredLoginName = username;
			_platformPreference = GetPlatformPreference();
		}
	}
}

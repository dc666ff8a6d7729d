// Stand-in for Steamworks.NET's SteamAPI, not the real one: only the members this project calls.
using System;
using System.IO;

namespace Steamworks
{
	/// <summary>
	/// Start and stop of the Steam client connection. The client here is this machine: its user is
	/// signed in, and the game's app id is the one Steam hands a game it starts (the SteamAppId
	/// variable) or, as in a development folder, the number in steam_appid.txt.
	/// </summary>
	public static class SteamAPI
	{
		internal static bool Initialised { get; private set; }

		internal static uint AppId { get; private set; }

		public static bool Init()
		{
			AppId = ReadAppId();
			Initialised = true;
			return true;
		}

		public static void Shutdown()
		{
			Initialised = false;
		}

		private static uint ReadAppId()
		{
			string text = Environment.GetEnvironmentVariable("SteamAppId");
			if (string.IsNullOrEmpty(text) && File.Exists("steam_appid.txt")) text = File.ReadAllText("steam_appid.txt");
			return uint.TryParse(text?.Trim(), out uint appId) ? appId : 0;
		}
	}
}

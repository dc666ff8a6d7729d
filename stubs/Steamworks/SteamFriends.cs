// Stand-in for Steamworks.NET's SteamFriends, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace Steamworks
{
	/// <summary>
	/// The friends list as this machine's user sees it: no friends, and the user's own rich presence
	/// as the game last set it.
	/// </summary>
	public static class SteamFriends
	{
		private static readonly Dictionary<string, string> LocalRichPresence = new Dictionary<string, string>();

		public static string GetPersonaName()
		{
			return Environment.UserName;
		}

		public static int GetFriendCount(EFriendFlags iFriendFlags)
		{
			return 0;
		}

		/// <summary>This machine's Steam client has no overlay to open, so nothing is shown.</summary>
		public static void ActivateGameOverlayToUser(string pchDialog, CSteamID steamID)
		{
		}

		/// <summary>An empty or null value removes the key, as on Steam.</summary>
		public static bool SetRichPresence(string pchKey, string pchValue)
		{
			lock (LocalRichPresence)
			{
				if (string.IsNullOrEmpty(pchValue)) LocalRichPresence.Remove(pchKey);
				else LocalRichPresence[pchKey] = pchValue;
			}
			return true;
		}

		/// <summary>Only the local user's presence is known here; anyone else's reads as empty.</summary>
		public static string GetFriendRichPresence(CSteamID steamIDFriend, string pchKey)
		{
			if (steamIDFriend != SteamUser.GetSteamID()) return "";
			lock (LocalRichPresence)
			{
				return LocalRichPresence.TryGetValue(pchKey, out string value) ? value : "";
			}
		}
	}
}

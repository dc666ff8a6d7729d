// Stand-in for Steamworks.NET's SteamUser, not the real one: only the members this project calls.
using System;

namespace Steamworks
{
	/// <summary>The signed-in Steam user: this machine's local user.</summary>
	public static class SteamUser
	{
		/// <summary>Steam ids of individual accounts are this base plus the 32-bit account number.</summary>
		private const ulong IndividualAccountBase = 76561197960265728UL;

		public static CSteamID GetSteamID()
		{
			// The account number is a stable hash (FNV-1a) of the local user name.
			uint hash = 2166136261;
			foreach (char c in Environment.UserName)
			{
				hash = (hash ^ c) * 16777619;
			}
			return new CSteamID(IndividualAccountBase + (hash & 0x7FFFFFFF));
		}

		public static bool BLoggedOn()
		{
			return SteamAPI.Initialised;
		}
	}
}

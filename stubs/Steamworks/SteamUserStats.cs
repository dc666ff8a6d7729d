// Stand-in for Steamworks.NET's SteamUserStats, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace Steamworks
{
	/// <summary>The user's stats for this game, kept for the run. A stat never set reads as not found.</summary>
	public static class SteamUserStats
	{
		private static readonly Dictionary<string, int> IntStats = new Dictionary<string, int>();
		private static readonly Dictionary<string, float> FloatStats = new Dictionary<string, float>();

		public static bool GetStat(string pchName, out int pData)
		{
			lock (IntStats) return IntStats.TryGetValue(pchName, out pData);
		}

		public static bool GetStat(string pchName, out float pData)
		{
			lock (FloatStats) return FloatStats.TryGetValue(pchName, out pData);
		}

		public static bool SetStat(string pchName, int nData)
		{
			lock (IntStats) IntStats[pchName] = nData;
			return true;
		}
	}
}

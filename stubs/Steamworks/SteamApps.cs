// Stand-in for Steamworks.NET's SteamApps, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace Steamworks
{
	/// <summary>
	/// The user's licences: this user has bought no DLC. Only a test's own call to
	/// SetDlcOwnedForTest gives the user one.
	/// </summary>
	public static class SteamApps
	{
		private static readonly HashSet<AppId_t> OwnedDlc = new HashSet<AppId_t>();

		public static bool BIsDlcInstalled(AppId_t appID)
		{
			lock (OwnedDlc) return OwnedDlc.Contains(appID);
		}

		/// <summary>Whether the user holds the licence of the app (a DLC's app id: whether they own the DLC).</summary>
		public static bool BIsSubscribedApp(AppId_t appID)
		{
			lock (OwnedDlc) return OwnedDlc.Contains(appID);
		}

		/// <summary>For tests only: gives (or takes back) the user's licence for one DLC.</summary>
		public static void SetDlcOwnedForTest(AppId_t appID, bool owned)
		{
			lock (OwnedDlc)
			{
				if (owned) OwnedDlc.Add(appID);
				else OwnedDlc.Remove(appID);
			}
		}
	}
}

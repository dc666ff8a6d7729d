// Stand-in for Steamworks.NET's CSteamID, not the real one: only the members this project calls.
using System;

namespace Steamworks
{
	/// <summary>A 64-bit Steam account id.</summary>
	public struct CSteamID : IEquatable<CSteamID>
	{
		public ulong m_SteamID;

		public CSteamID(ulong id)
		{
			m_SteamID = id;
		}

		public bool Equals(CSteamID other) => m_SteamID == other.m_SteamID;
		public override bool Equals(object obj) => obj is CSteamID other && Equals(other);
		public override int GetHashCode() => m_SteamID.GetHashCode();
		public override string ToString() => m_SteamID.ToString();
		public static bool operator ==(CSteamID a, CSteamID b) => a.m_SteamID == b.m_SteamID;
		public static bool operator !=(CSteamID a, CSteamID b) => a.m_SteamID != b.m_SteamID;
	}
}

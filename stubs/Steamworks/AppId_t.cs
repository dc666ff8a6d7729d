// Stand-in for Steamworks.NET's AppId_t, not the real one: only the members this project calls.
using System;

namespace Steamworks
{
	/// <summary>A Steam application id (the game's own or one of its DLCs).</summary>
	public struct AppId_t : IEquatable<AppId_t>
	{
		public uint m_AppId;

		public AppId_t(uint value)
		{
			m_AppId = value;
		}

		public bool Equals(AppId_t other) => m_AppId == other.m_AppId;
		public override bool Equals(object obj) => obj is AppId_t other && Equals(other);
		public override int GetHashCode() => m_AppId.GetHashCode();
		public override string ToString() => m_AppId.ToString();
		public static bool operator ==(AppId_t a, AppId_t b) => a.m_AppId == b.m_AppId;
		public static bool operator !=(AppId_t a, AppId_t b) => a.m_AppId != b.m_AppId;
	}
}

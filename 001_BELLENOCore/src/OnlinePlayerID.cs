using System;

namespace BELLENO.Core
{
	/// <summary>
	/// A player as the online platform knows them: the platform's id for the account and the name
	/// the player goes by there. Two values are the same player when their ids match.
	/// </summary>
	public struct OnlinePlayerID : IEquatable<OnlinePlayerID>
	{
		public ulong ID;

		public string AliasName;

		public OnlinePlayerID(ulong id, string aliasName)
		{
			ID = id;
			AliasName = aliasName;
		}

		public bool Equals(OnlinePlayerID other) => ID == other.ID;

		public override bool Equals(object obj) => obj is OnlinePlayerID other && Equals(other);

		public override int GetHashCode() => ID.GetHashCode();

		public override string ToString() => AliasName ?? ID.ToString();

		public static bool operator ==(OnlinePlayerID a, OnlinePlayerID b) => a.Equals(b);

		public static bool operator !=(OnlinePlayerID a, OnlinePlayerID b) => !a.Equals(b);
	}
}

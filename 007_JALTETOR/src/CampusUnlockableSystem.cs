using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The lite campus events unlocked on the campus, by type.
	/// </summary>
	public class CampusUnlockableSystem
	{
		private readonly HashSet<int> _unlockedCampusEventLites = new HashSet<int>();

		public bool IsCampusEventLiteUnlocked(int eventLiteType) => _unlockedCampusEventLites.Contains(eventLiteType);

		public void UnlockCampusEventLite(int eventLiteType) => _unlockedCampusEventLites.Add(eventLiteType);

		public void LockCampusEventLite(int eventLiteType) => _unlockedCampusEventLites.Remove(eventLiteType);
	}
}

using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Remembers which career badges the player has seen, so new ones can be marked as new.
	/// </summary>
	public class NewBadgeManager : SingletonMonoBehaviour<NewBadgeManager>
	{
		private readonly HashSet<int> _seenBadges = new HashSet<int>();

		public void SeenBadge(int badgeId)
		{
			_seenBadges.Add(badgeId);
		}
	}
}

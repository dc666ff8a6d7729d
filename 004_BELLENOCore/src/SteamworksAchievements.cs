using System.Collections.Generic;
using Steamworks;

namespace BELLENO.Core
{
	/// <summary>
	/// Achievement progress read from the user's Steam stats: each achievement with a Steam stat
	/// takes the stat's value as its progress and is unlocked once that reaches its maximum.
	/// </summary>
	public class SteamworksAchievements : IPlatformAchievements
	{
		private AchievementData[] _achievements = new AchievementData[0];

		/// <summary>Steam keeps no count of resets, so saved progress always belongs to index 0.</summary>
		public uint ResetIndex => 0;

		public void Setup(AchievementData[] achievements)
		{
			_achievements = achievements ?? new AchievementData[0];
		}

		public void GetProgressToSave(ref PlatformAchievementSaveData platformAchievementSaveData)
		{
			platformAchievementSaveData.ResetIndex = ResetIndex;
			platformAchievementSaveData.AchievementProgress = new List<AchievementProgress>();
			foreach (AchievementData achievement in _achievements)
			{
				platformAchievementSaveData.AchievementProgress.Add(GetProgress(achievement));
			}
		}

		/// <summary>Steam has no activity intents.</summary>
		public string GetActiveIntent() { return null; }

		private static AchievementProgress GetProgress(AchievementData achievement)
		{
			AchievementProgress progress = new AchievementProgress();
			if (string.IsNullOrEmpty(achievement.PlatformStat_Steam)) return progress;
			if (achievement.MaxProgress_Int > 0)
			{
				if (SteamUserStats.GetStat(achievement.PlatformStat_Steam, out int value) && value > 0) progress.CurrentProgress_Int = (uint)value;
				progress.IsUnlocked = progress.CurrentProgress_Int >= achievement.MaxProgress_Int;
			}
			else
			{
				SteamUserStats.GetStat(achievement.PlatformStat_Steam, out progress.CurrentProgress_Float);
				progress.IsUnlocked = achievement.MaxProgress_Float > 0 && progress.CurrentProgress_Float >= achievement.MaxProgress_Float;
			}
			return progress;
		}
	}
}

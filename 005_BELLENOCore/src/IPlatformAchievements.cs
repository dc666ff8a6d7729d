using System;
using System.Collections.Generic;

namespace BELLENO.Core
{
	[Serializable]
	public class AchievementData
	{
		public uint MaxProgress_Int;

		public float MaxProgress_Float;

		public bool IncrementOnly;

		public string PlatformStat_Steam;

		public bool IsStatOwner_Steam;
	}

	[Serializable]
	public class AchievementProgress
	{
		public uint CurrentProgress_Int;

		public float CurrentProgress_Float;

		public bool IsUnlocked;
	}

	/// <summary>
	/// Stored progress tagged with the ResetIndex it was written under.
	/// </summary>
	public class PlatformAchievementSaveData
	{
		public uint ResetIndex;

		public List<AchievementProgress> AchievementProgress;
	}

	/// <summary>
	/// Achievement setup and progress saving for the active platform.
	/// </summary>
	public interface IPlatformAchievements
	{
		uint ResetIndex { get; }

		void Setup(AchievementData[] achievements);

		/// <summary>
		/// Fills the given save data in place with the current ResetIndex and per-achievement
		/// progress.
		/// </summary>
		void GetProgressToSave(ref PlatformAchievementSaveData platformAchievementSaveData);

		string GetActiveIntent();

		/// <summary>
		/// Called when the player signs in to the online services; a platform whose achievements
		/// need nothing at sign-in keeps this default.
		/// </summary>
		void OnSignIn() { }
	}
}

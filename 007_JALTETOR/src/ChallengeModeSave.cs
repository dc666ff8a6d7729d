namespace JALTETOR;

/// <summary>
/// The challenge mode's progress for the profile, as the online remix record reports it.
/// </summary>
public static class ChallengeModeSave
{
	public struct CompletionInfo
	{
		/// <summary> How many continents have all their challenges completed. </summary>
		public int completedContinents;
	}

	public static CompletionInfo CurrentCompletionInfo;
}

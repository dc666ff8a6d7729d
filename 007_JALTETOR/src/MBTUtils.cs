namespace JALTETOR;

/// <summary>
/// Text helpers for career goal ranks.
/// </summary>
public static class MBTUtils
{
	/// <summary> The rank's name, as debug tables head their columns with it. </summary>
	public static string ConvertRankToString(CareerGoalRank rank)
	{
		return rank.ToString();
	}
}

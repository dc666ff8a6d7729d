namespace JALTETOR
{
	/// <summary>
	/// The prestige the room being built has gathered from its items so far.
	/// </summary>
	public static class PrestigeUtility
	{
		public static int IntegratedPrestige { get; set; }
	}
}

namespace JALTETOR
{
	/// <summary>
	/// Features a platform can turn on.
	/// </summary>
	[System.Flags]
	public enum PlatformFeatureFlags
	{
		None = 0,
		Debug = 1 << 0
	}
}

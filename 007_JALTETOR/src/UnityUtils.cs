namespace JALTETOR
{
	/// <summary>
	/// Engine constants the game uses by name.
	/// </summary>
	public static class UnityUtils
	{
		/// <summary>
		/// The engine's built-in "Ignore Raycast" layer.
		/// </summary>
		public const int IgnoreRaycast = 2;
	}
}

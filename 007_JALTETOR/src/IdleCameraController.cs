namespace JALTETOR
{
	/// <summary>
	/// The camera that takes over when the player leaves the game idle.
	/// </summary>
	public static class IdleCameraController
	{
		/// <summary>
		/// Seconds without input before the idle camera starts.
		/// </summary>
		public const float kIdleCameraTimeoutDuration = 60f;
	}
}

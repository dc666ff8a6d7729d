namespace JALTETOR
{
	/// <summary>
	/// Game-wide camera values that cutscenes scale from.
	/// </summary>
	public static class IntGameState
	{
		/// <summary>
		/// The game camera's base field of view, in degrees.
		/// </summary>
		public static float BaseCameraFieldOfView { get; set; } = 60f;
	}
}

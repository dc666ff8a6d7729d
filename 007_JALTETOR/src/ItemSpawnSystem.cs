namespace JALTETOR
{
	/// <summary>
	/// Settings of item spawning shared by the spawn areas.
	/// </summary>
	public static class ItemSpawnSystem
	{
		/// <summary>
		/// The map heights an item blocked at ground level is tried at, in order.
		/// </summary>
		public static float[] MapHeight = new float[] { 0f };
	}
}

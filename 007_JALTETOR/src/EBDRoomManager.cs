namespace JALTETOR
{
	/// <summary>
	/// Spawns the build visualisation of rooms for the graph tasks that ask for it.
	/// </summary>
	public class EBDRoomManager
	{
		public static EBDRoomManager EBDRManager { get; } = new EBDRoomManager();

		/// <summary>
		/// Spawns the visualisation for the task at the given index of its graph.
		/// </summary>
		public void SpawnVisulaization(int idxInGraph)
		{
		}
	}
}

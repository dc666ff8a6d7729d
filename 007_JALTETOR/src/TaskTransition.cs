namespace JALTETOR
{
	/// <summary>
	/// Where a pending transition sends a state's execution: the target task within the state
	/// (-1 for the state's start) and its index in the graph's control buffer.
	/// </summary>
	public struct TaskTransition
	{
		public int Task;
		public int NextIdx;
	}
}

namespace JALTETOR
{
	/// <summary>
	/// Whether someone is using an interaction now.
	/// </summary>
	public enum InteractionOccupyState
	{
		Free,
		Occupied
	}
}

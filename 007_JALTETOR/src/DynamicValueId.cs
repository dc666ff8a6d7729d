namespace JALTETOR
{
	/// <summary>
	/// The outcome a task writes to its bool variable.
	/// </summary>
	public enum DynamicValueId
	{
		False,
		True
	}
}

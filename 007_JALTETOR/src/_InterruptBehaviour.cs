namespace JALTETOR
{
	/// <summary>
	/// How a symptom interrupts what its character is doing.
	/// </summary>
	public enum _InterruptBehaviour
	{
		None
	}
}

namespace JALTETOR
{
	/// <summary>
	/// Reads a switch as a flag.
	/// </summary>
	public static class SwitchExtensions
	{
		public static bool ToBool(this Switch value) => value == Switch.On;
	}
}

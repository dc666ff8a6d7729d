namespace JALTETOR
{
	/// <summary> Sends commands to whoever handles them; no handler is registered. </summary>
	public static class CommandBus
	{
		public static void Publish<T>(T command)
		{
		}
	}
}

// Stand-in for the runtime console's ConsoleCommandResult, not the real one: only the members this project calls.
namespace UnityConsole
{
	/// <summary>What a console command answers: a message for the console and whether it succeeded.</summary>
	public class ConsoleCommandResult
	{
		public string Message { get; }
		public bool Succeeded { get; }

		public ConsoleCommandResult(string message = null, bool succeeded = true)
		{
			Message = message;
			Succeeded = succeeded;
		}

		public override string ToString()
		{
			return Message ?? string.Empty;
		}
	}
}

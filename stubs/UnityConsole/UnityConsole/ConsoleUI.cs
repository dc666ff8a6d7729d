// Stand-in for the runtime console's ConsoleUI component, not the real one: only the members this project calls.
using System;
using UnityEngine;

namespace UnityConsole
{
	/// <summary>
	/// The console window: nothing is drawn; it tells listeners when it is opened or closed. A line typed into it
	/// (on the player, a line of standard input) runs as a command and its result is written out.
	/// </summary>
	public class ConsoleUI : MonoBehaviour
	{
		/// <summary>Runs a typed command line and writes its result, with whether it failed.</summary>
		public static ConsoleCommandResult Submit(string commandLine)
		{
			ConsoleCommandResult result = UnityConsoleProcessor.ExecuteCommand(commandLine);
			Console.WriteLine($"> {commandLine}{Environment.NewLine}{(result.Succeeded ? "ok" : "FAILED")}{(string.IsNullOrEmpty(result.Message) ? string.Empty : ": " + result.Message)}");
			return result;
		}

		public bool UseAlternateAnchorPixel = true;
		public int OverrideFontWidth;

		public event Action<bool> OnToggleConsole;

		private void OnEnable()
		{
			OnToggleConsole?.Invoke(true);
		}

		private void OnDisable()
		{
			OnToggleConsole?.Invoke(false);
		}
	}
}

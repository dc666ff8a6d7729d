// Stand-in for the runtime console's UnityConsoleProcessor, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityConsole
{
	/// <summary>
	/// Holds the console's commands by name and runs a command line typed into the console: the first word
	/// names the command, the rest are its arguments.
	/// </summary>
	public static class UnityConsoleProcessor
	{
		private sealed class Command
		{
			public Func<string[], ConsoleCommandResult> Callback;
			public string Description;
		}

		private static readonly Dictionary<string, Command> Commands = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);

		public static void RegisterCommand(Func<string[], ConsoleCommandResult> callback, string command, string description = null)
		{
			Commands[command] = new Command { Callback = callback, Description = description };
		}

		public static void RegisterCommand(Action callback, string command, string description = null)
		{
			RegisterCommand(args => { callback(); return new ConsoleCommandResult(); }, command, description);
		}

		public static void UnregisterCommand(string command)
		{
			Commands.Remove(command);
		}

		/// <summary>Runs one command line; an unknown command or an empty line fails with a message.</summary>
		public static ConsoleCommandResult ExecuteCommand(string commandLine)
		{
			string[] words = (commandLine ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return new ConsoleCommandResult("No command given.", false);
			if (!Commands.TryGetValue(words[0], out Command command))
				return new ConsoleCommandResult($"Unknown command '{words[0]}'.", false);
			string[] args = new string[words.Length - 1];
			Array.Copy(words, 1, args, 0, args.Length);
			try
			{
				return command.Callback(args) ?? new ConsoleCommandResult();
			}
			catch (Exception e)
			{
				return new ConsoleCommandResult($"Command '{words[0]}' failed: {e.Message}", false);
			}
		}
	}
}

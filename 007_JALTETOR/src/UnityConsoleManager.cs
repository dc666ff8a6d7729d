using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The in-game console's log: lines added here are written to the console, coloured with rich
	/// text tags.
	/// </summary>
	public class UnityConsoleManager
	{
		public enum ConsoleColour
		{
			MAGENTA,
		}

		public void AddCommandForConsoleToLog(string line)
		{
			Debug.Log(line);
		}

		public string Colorise(string text, ConsoleColour colour)
		{
			return "<color=" + colour.ToString().ToLowerInvariant() + ">" + text + "</color>";
		}
	}
}

using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Reports problems found in a task's transitions while its graph is validated or run.
	/// </summary>
	public static class TransitionEventLogger
	{
		/// <summary> Writes the error to the console when logToConsole is set. </summary>
		public static void LogError(string message, bool logToConsole = false)
		{
			if (logToConsole)
			{
				Debug.LogError(message);
			}
		}
	}
}

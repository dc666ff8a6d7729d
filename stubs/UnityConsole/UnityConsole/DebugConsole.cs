// Stand-in for the runtime console's DebugConsole, not the real one: only the members this project calls.
using UnityEngine;

namespace UnityConsole
{
	/// <summary>The console's log: lines go to the engine's log.</summary>
	public static class DebugConsole
	{
		public static void Log(string message)
		{
			Debug.Log(message);
		}
	}
}

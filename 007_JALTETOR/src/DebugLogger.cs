using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Debug log of the game's own messages, written to the engine's log.
/// </summary>
public static class DebugLogger
{
	public static void Info(string message, object context, Color color)
	{
		Debug.Log(message);
	}

	public static void LogError(string message)
	{
		Debug.LogError(message);
	}
}

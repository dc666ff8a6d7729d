using System;
using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Static entry to the game's event hub for listeners that subscribe by event type.
/// </summary>
public static class EventManager
{
	public static void Listen<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.AddListener(listener);

	public static void Unlisten<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.RemoveListener(listener);

	public static void AddListener<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.AddListener(listener);

	public static void RemoveListener<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.RemoveListener(listener);
}

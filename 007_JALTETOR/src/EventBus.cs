using System;
using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Static entry to the game's event hub: listeners subscribe by event type and published events
/// reach the listeners of their type.
/// </summary>
public static class EventBus
{
	public static void AddListener<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.AddListener(listener);

	public static void RemoveListener<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.RemoveListener(listener);

	public static void Publish<T>(T gameEvent) where T : IGameEvent => GameEvents.Instance.TriggerEvent(gameEvent);
}

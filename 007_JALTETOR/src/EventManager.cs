using System;
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Static entry to the game's event hub for listeners that subscribe by event type.
/// </summary>
public static class EventManager
{
	/// <summary>
	/// Removal of each listener added here, by the object the listener belongs to, for Unregister.
	/// </summary>
	private static readonly Dictionary<object, List<Action>> _removalsByTarget = new Dictionary<object, List<Action>>();

	/// <summary>
	/// True once the online log-on has set up its events.
	/// </summary>
	public static bool HasLogonInitalized { get; set; }

	public static void AddListener<T>(Action<T> listener) where T : IGameEvent
	{
		GameEvents.Instance.AddListener(listener);
		if (listener?.Target == null)
			return;
		if (!_removalsByTarget.TryGetValue(listener.Target, out var removals))
			_removalsByTarget[listener.Target] = removals = new List<Action>();
		removals.Add(() => GameEvents.Instance.RemoveListener(listener));
	}

	public static void RemoveListener<T>(Action<T> listener) where T : IGameEvent => GameEvents.Instance.RemoveListener(listener);

	/// <summary>
	/// The listener added for each room listener of a cancelled-project event, for RemoveListener.
	/// </summary>
	private static readonly Dictionary<(Type, Action<RoomInstance>), Delegate> _roomListeners = new Dictionary<(Type, Action<RoomInstance>), Delegate>();

	/// <summary>
	/// Adds a listener that takes the room whose project was cancelled.
	/// </summary>
	public static void AddListener<T>(Action<RoomInstance> listener) where T : IProjectCancelledEvent
	{
		Action<T> forward = e => listener(e.Room);
		_roomListeners[(typeof(T), listener)] = forward;
		GameEvents.Instance.AddListener(forward);
	}

	public static void RemoveListener<T>(Action<RoomInstance> listener) where T : IProjectCancelledEvent
	{
		if (_roomListeners.Remove((typeof(T), listener), out var forward))
			GameEvents.Instance.RemoveListener((Action<T>)forward);
	}

	/// <summary>
	/// Removes every listener that target added through this class.
	/// </summary>
	public static void Unregister(object target)
	{
		if (target == null || !_removalsByTarget.TryGetValue(target, out var removals))
			return;
		_removalsByTarget.Remove(target);
		foreach (var remove in removals)
			remove();
	}
}

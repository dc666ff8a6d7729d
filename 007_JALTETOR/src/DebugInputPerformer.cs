using System;
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Calls the watchers of a debug input when that input is performed.
/// </summary>
public class DebugInputPerformer
{
	public static DebugInputPerformer Instance { get; set; }

	private readonly Dictionary<DebugInput, Action> _watchers = new Dictionary<DebugInput, Action>();

	public void AddWatcher(DebugInput input, Action watcher)
	{
		_watchers.TryGetValue(input, out Action existing);
		// A missing key gives a null existing delegate, and null plus the watcher is just the
		// watcher.
		_watchers[input] = existing + watcher;
	}

	public void RemoveWatcher(DebugInput input, Action watcher)
	{
		// Removing the last watcher leaves a null entry, which Perform skips.
		if (_watchers.TryGetValue(input, out Action existing))
			_watchers[input] = existing - watcher;
	}

	public void Perform(DebugInput input)
	{
		if (_watchers.TryGetValue(input, out Action watchers))
			watchers?.Invoke();
	}
}

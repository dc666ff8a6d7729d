using System;
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// A world's campus event hub: handlers subscribe by event type (TInfo is the info the event
/// carries).
/// </summary>
public class EventAggregator
{
	private readonly Dictionary<Type, Delegate> _handlers = new Dictionary<Type, Delegate>();

	public void Subscribe<TEvent, TInfo>(Action<TEvent> handler)
	{
		_handlers.TryGetValue(typeof(TEvent), out var existing);
		_handlers[typeof(TEvent)] = Delegate.Combine(existing, handler);
	}

	public void Unsubscribe<TEvent, TInfo>(Action<TEvent> handler)
	{
		if (!_handlers.TryGetValue(typeof(TEvent), out var existing))
			return;
		var remaining = Delegate.Remove(existing, handler);
		if (remaining == null)
			_handlers.Remove(typeof(TEvent));
		else
			_handlers[typeof(TEvent)] = remaining;
	}
}

using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Delivers messages to the receivers of the message's type. Deferred messages wait in a queue
	/// that is saved and loaded with the game.
	/// </summary>
	public class MessageHub
	{
		public static MessageHub Service { get; } = new MessageHub();

		private readonly Dictionary<Type, Delegate> _receivers = new Dictionary<Type, Delegate>();

		private readonly List<object> _deferred = new List<object>();

		public void RemoveReceiver<T>(Action<T> receiver)
		{
			Remove(typeof(T), receiver);
		}

		/// <summary>
		/// Removes a receiver whose message is a delegate type of its own.
		/// </summary>
		public void RemoveReceiver<TReceiver>(TReceiver receiver) where TReceiver : Delegate
		{
			Remove(typeof(TReceiver), receiver);
		}

		private void Remove(Type type, Delegate receiver)
		{
			if (!_receivers.TryGetValue(type, out Delegate existing))
				return;
			Delegate remaining = Delegate.Remove(existing, receiver);
			if (remaining == null)
				_receivers.Remove(type);
			else
				_receivers[type] = remaining;
		}

		public void Trigger<T>(T message)
		{
			if (_receivers.TryGetValue(typeof(T), out Delegate receivers))
				((Action<T>)receivers)(message);
		}

		public void TriggerDeferred<T>(T message)
		{
			_deferred.Add(message);
		}

		public object[] Save()
		{
			return _deferred.ToArray();
		}

		public void Load(in object[] messages)
		{
			_deferred.Clear();
			if (messages != null)
				_deferred.AddRange(messages);
		}
	}
}

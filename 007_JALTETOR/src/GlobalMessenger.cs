using System;
using BELLENO.Core;

namespace JALTETOR
{
	/// <summary>
	/// Named entry to the game's event hub: the name labels the event, the event type routes it
	/// (through <see cref="EventBus"/>).
	/// </summary>
	public static class GlobalMessenger
	{
		public static void AddListener<T>(string eventName, Action<T> listener) where T : IGameEvent
		{
			EventBus.AddListener(listener);
		}

		public static void RemoveListener<T>(string eventName, Action<T> listener) where T : IGameEvent
		{
			EventBus.RemoveListener(listener);
		}
	}
}

using System;
using System.Collections.Generic;

namespace BELLENO.Core
{
	/// <summary>
	/// Passes named notifications from the object that posts them to every observer of that name.
	/// </summary>
	public static class NotificationCentre
	{
		private static readonly Dictionary<string, Action<object, object>> Observers = new Dictionary<string, Action<object, object>>();

		public static void AddObserver(string notification, Action<object, object> observer)
		{
			Observers.TryGetValue(notification, out Action<object, object> observers);
			Observers[notification] = observers + observer;
		}

		public static void PostNotification(object sender, string notification, object data = null)
		{
			if (Observers.TryGetValue(notification, out Action<object, object> observers)) observers?.Invoke(sender, data);
		}
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the rewards the player unlocks; tells its listeners when a reward notification has
/// finished.
/// </summary>
public class RewardCrate : MonoBehaviour
{
	/// <summary>
	/// Listeners run in the order added; one may remove itself while it runs.
	/// </summary>
	public class NotificationEvent
	{
		private readonly List<Action> _listeners = new List<Action>();

		public void AddListener(Action listener)
		{
			_listeners.Add(listener);
		}

		public void RemoveListener(Action listener)
		{
			_listeners.Remove(listener);
		}

		public void Invoke()
		{
			foreach (Action listener in _listeners.ToArray())
			{
				listener();
			}
		}
	}

	public static readonly NotificationEvent OnRewardNotificationFinished = new NotificationEvent();
}

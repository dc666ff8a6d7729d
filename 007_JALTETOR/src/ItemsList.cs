using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A list of items that tells its listeners when its items change.
	/// </summary>
	public class ItemsList
	{
		/// <summary>
		/// Listeners run, in the order added, each time the list's items change.
		/// </summary>
		public class ItemsChangedEvent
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
				for (int i = 0; i < _listeners.Count; i++)
				{
					_listeners[i]();
				}
			}
		}

		public List<ItemInstance> Items = new List<ItemInstance>();

		public readonly ItemsChangedEvent OnItemsChanged = new ItemsChangedEvent();
	}
}

using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The widgets a page has spawned, in order; a page spawns them through here and removes them
	/// when it destroys them.
	/// </summary>
	public class WidgetRegistry : MonoBehaviour
	{
		/// <summary> Spawns widgets of one type into the registry. </summary>
		public class Group<T> where T : Widget
		{
			private readonly WidgetRegistry _registry;

			public Group(WidgetRegistry registry) => _registry = registry;

			public T Add(T prefab, Transform root) => _registry.Bind(prefab, root);
		}

		public List<Widget> Children { get; } = new List<Widget>();

		public Group<T> Get<T>() where T : Widget => new Group<T>(this);

		/// <summary> Spawns the prefab under root and registers the new widget. </summary>
		public T Bind<T>(T prefab, Transform root) where T : Widget => Spawn(prefab, false, root);

		/// <summary> Spawns the prefab under root (keeping its world position if asked) and registers it. </summary>
		public T Spawn<T>(T prefab, bool worldPositionStays, Transform root) where T : Widget
		{
			T widget = Object.Instantiate(prefab, root, worldPositionStays);
			Children.Add(widget);
			return widget;
		}

		public void Remove(Widget widget) => Children.Remove(widget);
	}
}

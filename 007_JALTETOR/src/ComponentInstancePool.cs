using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A pool of game objects that each carry one component of the type; released instances are handed out again.
/// </summary>
public static class ComponentInstancePool<T> where T : Component
{
	private static readonly Stack<T> _released = new Stack<T>();

	/// <summary>
	/// An instance on the given layer under the parent, taken from the pool or made new.
	/// </summary>
	public static T Instantiate(int layer, Transform parent, bool worldPositionStays)
	{
		T instance = null;
		while (_released.Count > 0 && instance == null)
			instance = _released.Pop();
		if (instance == null)
			instance = new GameObject(typeof(T).Name).AddComponent<T>();
		instance.gameObject.layer = layer;
		instance.transform.SetParent(parent, worldPositionStays);
		instance.gameObject.SetActive(true);
		return instance;
	}

	public static void Release(T instance)
	{
		if (instance == null)
			return;
		instance.gameObject.SetActive(false);
		_released.Push(instance);
	}
}

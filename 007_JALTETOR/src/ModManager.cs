using System;
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Holds one behaviour of each kind that tools and modes register, made on first request.
/// </summary>
public class ModManager
{
	public static ModManager Instance { get; } = new ModManager();

	private readonly Dictionary<Type, object> _behaviours = new Dictionary<Type, object>();

	public T GetModBehaviour<T>() where T : class, new()
	{
		if (!_behaviours.TryGetValue(typeof(T), out object behaviour))
		{
			behaviour = new T();
			_behaviours[typeof(T)] = behaviour;
		}
		return (T)behaviour;
	}
}

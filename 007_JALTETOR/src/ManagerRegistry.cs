using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Finds each manager of the scene once by its type and hands out the same instance after.
	/// </summary>
	public static class ManagerRegistry
	{
		private static readonly Dictionary<Type, UnityEngine.Object> _managers = new Dictionary<Type, UnityEngine.Object>();

		public static T Get<T>() where T : UnityEngine.Object
		{
			if (_managers.TryGetValue(typeof(T), out UnityEngine.Object manager) && manager != null)
			{
				return (T)manager;
			}
			T found = UnityEngine.Object.FindObjectOfType<T>();
			if (found != null)
			{
				_managers[typeof(T)] = found;
			}
			return found;
		}
	}
}

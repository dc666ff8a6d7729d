using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The one shared asset of a settings type: the one handed in, or a new default one on first use.
/// </summary>
public static class ScriptableObjectSingleton<T> where T : ScriptableObject
{
	private static T _instance;

	public static T Instance
	{
		get => _instance != null ? _instance : _instance = ScriptableObject.CreateInstance<T>();
		set => _instance = value;
	}
}

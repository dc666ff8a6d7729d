using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The in-game console: holds its windows as children and is reached through Singleton while it
/// lives.
/// </summary>
public class ConsoleController : MonoBehaviour
{
	private void Awake()
	{
		Singleton.Set(this);
	}

	/// <summary>
	/// The window of the given type among the console's children, inactive ones included; null when
	/// there is none.
	/// </summary>
	public T GetWindow<T>(EConsoleWindowName name) where T : Component
	{
		return GetComponentInChildren<T>(true);
	}
}

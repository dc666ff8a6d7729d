using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The console's phone window, whose views sit below it.
/// </summary>
public class ConsoleWindowPhone : MonoBehaviour
{
	/// <summary>
	/// The view of the given type below this window; null when there is none.
	/// </summary>
	public T FindView<T>(EConsoleViewID id, bool includeInactive, string tag) where T : Component
	{
		return GetComponentInChildren<T>(includeInactive);
	}
}

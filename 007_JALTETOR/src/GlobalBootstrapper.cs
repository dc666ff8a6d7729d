using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The long-lived behaviour that runs coroutines for code with no behaviour of its own.
/// </summary>
public static class GlobalBootstrapper
{
	public static MonoBehaviour Coroutines;
}

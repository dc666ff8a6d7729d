using System.Collections;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Runs coroutines for code that is not a MonoBehaviour, on the scene's coroutine helper.
/// </summary>
public static class Mono
{
	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		return Singleton<CoroutineHelper>.Instance.StartCoroutine(routine);
	}

	/// <summary> Stops a coroutine started through StartCoroutine. </summary>
	public static void RelieveCoroutine(Coroutine coroutine)
	{
		Singleton<CoroutineHelper>.Instance.StopCoroutine(coroutine);
	}
}

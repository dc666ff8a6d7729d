using System.Collections;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Runs coroutines for code that is not a behaviour, on the behaviour the bootstrapper keeps.
	/// </summary>
	public static class Coroutines
	{
		public static Coroutine Start(IEnumerator routine)
		{
			return GlobalBootstrapper.Coroutines != null ? GlobalBootstrapper.Coroutines.StartCoroutine(routine) : null;
		}
	}
}

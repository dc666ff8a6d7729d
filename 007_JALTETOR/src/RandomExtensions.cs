using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Random picks from collections, reached through UnityEngine.Random.
/// </summary>
public static class RandomExtensions
{
	extension(UnityEngine.Random)
	{
		/// <summary> A random element of the list; the default value when it is empty. </summary>
		public static T ElementOrDefault<T>(IList<T> list)
		{
			return list == null || list.Count == 0 ? default : list[UnityEngine.Random.Range(0, list.Count)];
		}
	}
}

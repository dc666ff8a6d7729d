using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Small string and list helpers of the inspector pages.
	/// </summary>
	public static class Util
	{
		public static string UppercaseFirst(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			return char.ToUpper(text[0]) + text.Substring(1);
		}

		public static bool AreItemsAtSameIndexEqual<T>(IReadOnlyList<T> a, IReadOnlyCollection<T> b, Func<T, T, bool> equals)
		{
			if (a.Count != b.Count)
			{
				return false;
			}
			int i = 0;
			foreach (T item in b)
			{
				if (!equals(a[i], item))
				{
					return false;
				}
				i++;
			}
			return true;
		}
	}
}

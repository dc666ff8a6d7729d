using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Questions about collections that may be null.
	/// </summary>
	public static class CollectionNullExtensions
	{
		public static bool IsNullOrEmpty<T>(this ICollection<T> collection) => collection == null || collection.Count == 0;
	}
}

using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Hands out pooled DisposableLists, one pool per element type; a list comes back when disposed.
/// </summary>
public static class DisposableListGenerator
{
	private static class Pool<T>
	{
		public static readonly Stack<DisposableList<T>> Free = new Stack<DisposableList<T>>();
	}

	/// <summary>
	/// An empty list from the pool, or a new one when the pool is empty.
	/// </summary>
	public static DisposableList<T> TryGetInstance<T>()
	{
		return Pool<T>.Free.Count > 0 ? Pool<T>.Free.Pop() : new DisposableList<T>();
	}

	internal static void Return<T>(DisposableList<T> list)
	{
		Pool<T>.Free.Push(list);
	}
}

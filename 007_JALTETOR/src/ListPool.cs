using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A list lent from a shared pool for the span of a using block, then cleared and given back.
	/// </summary>
	public sealed class ListPool<T> : IDisposable
	{
		private static readonly Stack<List<T>> _free = new Stack<List<T>>();

		/// <summary> The lent list, to read and write. </summary>
		public List<T> RW { get; private set; }

		private ListPool(List<T> list)
		{
			RW = list;
		}

		public static ListPool<T> Get()
		{
			lock (_free)
				return new ListPool<T>(_free.Count > 0 ? _free.Pop() : new List<T>());
		}

		public void Dispose()
		{
			if (RW == null)
				return;
			RW.Clear();
			lock (_free)
				_free.Push(RW);
			RW = null;
		}
	}
}

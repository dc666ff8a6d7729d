using System.Collections.Generic;
using BELLENO.Core.Utils;
using Unity.Collections;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>
	/// The core list keeps its items in order through inserts and removals, and its struct
	/// enumerator walks exactly the items it holds.
	/// </summary>
	public class BELLENOListTests
	{
		private static List<int> Walk(BELLENOList<int> list)
		{
			var seen = new List<int>();
			foreach (int item in list)
				seen.Add(item);
			return seen;
		}

		[Fact]
		public void ItemsKeepTheirOrderThroughInsertsAndRemovals()
		{
			var list = new BELLENOList<int>(2, Allocator.Temp);
			for (int i = 1; i <= 6; i++)
				list.Add(i);
			list.Insert(0, 0);
			list.AddUnique(3);
			list.RemoveAt(1);

			Assert.Equal(2, list.RemoveAll(i => i % 2 == 0 && i > 2));
			Assert.Equal(new[] { 0, 2, 3, 5 }, Walk(list));
			Assert.Equal(4, list.Count);
			Assert.Equal(-1, list.IndexOf(4));
			Assert.Equal(2, list.FindIndex(i => i > 2));
			Assert.True(list.Remove(0));
			Assert.Equal(2, list[0]);
			Assert.Throws<System.ArgumentOutOfRangeException>(() => list[3]);

			list.Clear();
			Assert.Empty(Walk(list));
		}
	}
}

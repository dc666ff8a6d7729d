/*
 * Drives scroll-view content through a small provider that serves a list of text entries and a row
 * prefab, and counts the items made for it. The first test refreshes a fixed content twice and
 * checks that a shorter list drops surplus items without making new ones. The second registers a
 * shared prefab pool for the dynamic content and sets its private layout fields by reflection. It
 * then builds the visible items and checks one item per entry.
 */
using System.Collections.Generic;
using System.Reflection;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Utils;
using UnityEngine;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>
	/// A scroll view's content keeps one item per entry of its data provider, each showing its entry.
	/// </summary>
	public class ScrollViewContentTests
	{
		private class Entry : ScrollViewItem.IData
		{
			public string Text;
		}

		/// <summary>
		/// Row keeps the text of the data it was last refreshed with, so the test can read back
		/// what each item shows.
		/// </summary>
		private class Row : ScrollViewItem
		{
			public string Shown;
			public override UINavigationFocus NavigationFocus => null;
			public override void Refresh(IData dataIn) => Shown = ((Entry)dataIn).Text;
		}

		private class Provider : IScrollViewContentDataProvider
		{
			public readonly List<Entry> Entries = new List<Entry>();
			public Row Prefab;
			/// <summary>
			/// Counts OnItemCreated calls. The refresh test uses it to tell newly made items from
			/// reused ones.
			/// </summary>
			public int Created;
			public int GetItemDataCount() => Entries.Count;
			public ScrollViewItem GetItemPrefab() => Prefab;
			public ScrollViewItem.IData GetItemData(int index) => Entries[index];
			public void OnItemCreated(ScrollViewItem scrollViewItem) => Created++;
		}

		[Fact]
		public void RefreshMakesOneItemPerEntryAndDropsTheRest()
		{
			var provider = new Provider { Prefab = new GameObject("row").AddComponent<Row>() };
			provider.Entries.Add(new Entry { Text = "Library" });
			provider.Entries.Add(new Entry { Text = "Lecture hall" });
			provider.Entries.Add(new Entry { Text = "Gym" });
			var content = new GameObject("content").AddComponent<ScrollViewContent>();
			// Setup is given 4 while the provider holds 3 entries. The assertions expect ItemCount
			// to follow the entries, not this number.
			content.Setup(4, provider);

			content.RefreshItems();
			Assert.Equal(3, content.ItemCount);
			Assert.Equal(3, provider.Created);
			Assert.Equal(new[] { "Library", "Lecture hall", "Gym" }, new[] { ((Row)content.GetChild(0)).Shown, ((Row)content.GetChild(1)).Shown, ((Row)content.GetChild(2)).Shown });
			// The item holds the provider's own entry object as its Data, not a copy of it.
			Assert.Same(provider.Entries[1], content.GetChild(1).Data);

			// After the first entry is removed, refresh is expected to give 2 items with Created
			// still at 3. The remaining items are rebound, so child 0 now shows "Lecture hall",
			// and child 2 no longer exists.
			provider.Entries.RemoveAt(0);
			content.RefreshItems();
			Assert.Equal(2, content.ItemCount);
			Assert.Equal(3, provider.Created);
			Assert.Equal("Lecture hall", ((Row)content.GetChild(0)).Shown);
			Assert.Null(content.GetChild(2));
		}

		[Fact]
		public void DynamicContentBuildsOneItemPerEntryOfItsProvider()
		{
			var provider = new Provider();
			provider.Entries.Add(new Entry { Text = "Library" });
			provider.Entries.Add(new Entry { Text = "Gym" });
			var prefab = new GameObject("expandable", typeof(RectTransform));
			prefab.AddComponent<ExpandableScrollViewItem>();
			var pool = new SharedPrefabPool(prefab);
			// The pool is registered under the DynamicScrollViewContent type before that component
			// is added. The finally block destroys it so the registration does not stay behind.
			SharedPrefabPool.RegisterPool<DynamicScrollViewContent>(pool);
			try
			{
				var content = new GameObject("content", typeof(RectTransform)).AddComponent<DynamicScrollViewContent>();
				// Writes a private instance field by name. GetField returns null for an unknown
				// name, so a renamed field makes this throw.
				void Set(string field, object value) => typeof(DynamicScrollViewContent).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(content, value);
				Set("_viewport", new GameObject("viewport", typeof(RectTransform)).GetComponent<RectTransform>());
				Set("_padding", new RectOffset());
				// One item per row, so the provider's two entries give two items.
				Set("_numPerRow", 1);
				content.Initialise(provider);

				content.BuildVisibleItems();
				Assert.Equal(2, content.GetItemCount());
				Assert.Same(provider.Entries[1], content.GetItemAtIndex(1).Data);
			}
			finally
			{
				pool.Destroy();
			}
		}
	}
}

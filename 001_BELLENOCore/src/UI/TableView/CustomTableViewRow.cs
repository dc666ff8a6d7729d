/*
 * Declares a ScrollViewItem subclass for one table row, limited to one per GameObject. It carries
 * a color, a visibility flag, an array of row element components and a delegate that receives an
 * element. Its nested RowData type exposes a read-only int Index.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
namespace BELLENO.Core.UI.TableView
{
	[DisallowMultipleComponent]
	public class CustomTableViewRow : ScrollViewItem
	{
		public class RowData : ScrollViewItem.IData
		{
			public int Index { get; }
		}

		[SerializeField]
		private float _columnTint;

		public Color Color { get; private set; }

		public bool Visible { get; private set; }

		public override UINavigationFocus NavigationFocus
		{
			get
			{
				return default(UINavigationFocus);
			}
		}

		public Action<CustomTableViewRowElement> OnElementClicked;

		private RectTransform _root;

		private CustomTableViewRowElement[] _elements;

		public void Initialise(CustomTableView.ColumnDefinition[] columns, Color color)
		{
		}

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
		}
	}
}

/*
 * Declares a Unity component that also runs in edit mode. It holds a table's serialized settings:
 * a column root RectTransform, a ScrollViewContent, a tint strength, header and row colors, and an
 * array of column definitions. Two public Action<int> delegates let other code subscribe with an
 * int argument.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
namespace BELLENO.Core.UI.TableView
{
	[ExecuteInEditMode]
	public class CustomTableView : MonoBehaviour
	{
		/// <summary>
		/// Serializable lets Unity save each column's width and header reference inside the
		/// _columns array.
		/// </summary>
		[Serializable]
		public class ColumnDefinition
		{
			public float Width;

			public CustomTableViewHeader Header;
		}

		[SerializeField]
		private RectTransform _rootColumns;

		[SerializeField]
		private ScrollViewContent _scrollViewContent;

		[SerializeField]
		private float _columnTint;

		[SerializeField]
		private Color _headerColor;

		[SerializeField]
		private Color _rowColor;

		[SerializeField]
		private ColumnDefinition[] _columns;

		private bool _layoutDirty;

		private ColumnDefinition _sortOnColumn;

		public Action<int> OnSortByColumn;

		public Action<int> OnRowClicked;

		private void Awake()
		{
		}

		public void SetDirty()
		{
		}

		public void Reset()
		{
		}

		private void LateUpdate()
		{
		}

		public void UpdateLayout()
		{
		}

		public static float GetTint(int column, int row, float strength)
		{
			return default(float);
		}

		private void SortRows()
		{
		}

		public void SetDataProvider(IScrollViewContentDataProvider dataProvider)
		{
		}

		public void OnItemCreated(ScrollViewItem scrollViewItem)
		{
		}
	}
}

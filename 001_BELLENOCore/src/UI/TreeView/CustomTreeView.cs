/*
 * A Unity component that holds the rows of a tree: a list of CustomTreeViewRow objects, an
 * inspector-set indentation, a flag about the parent's height, a dirty flag and a cached parent
 * RectTransform.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.UI.TreeView
{
	public class CustomTreeView : MonoBehaviour
	{
		[SerializeField]
		private float _indentation;

		[SerializeField]
		private bool _updateParentHeight;

		private readonly List<CustomTreeViewRow> _rows;

		private bool _dirty;

		private RectTransform _parentRectTransform;

		private void Awake()
		{
		}

		/// <summary>
		/// The generic constraint lets callers pass a prefab of any CustomTreeViewRow subclass and
		/// get that same subclass type back without casting.
		/// </summary>
		public T CreateRow<T>(T prefab) where T : CustomTreeViewRow
		{
			return null;
		}

		public void RemoveRow(CustomTreeViewRow row)
		{
		}

		private void OnTreeChanged()
		{
		}

		private float CalculateTotalHeight()
		{
			return 0f;
		}

		private void Update()
		{
		}

		public void Clear()
		{
		}
	}
}

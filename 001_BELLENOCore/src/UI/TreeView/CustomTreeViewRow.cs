/*
 * A tree row component that pairs an inspector-assigned expand button with an expanded flag, its
 * own RectTransform, a TMP_Text, its child rows and a change callback supplied through Initialise.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace BELLENO.Core.UI.TreeView
{
	public class CustomTreeViewRow : MonoBehaviour
	{
		[SerializeField]
		private UIButton _buttonExpand;

		private bool _expanded;

		private RectTransform _rectTransform;

		private TMP_Text _buttonText;

		private List<CustomTreeViewRow> _children;

		private Action OnTreeChanged;

		private void Awake()
		{
		}

		public void Initialise(bool expanded, Action onChanged)
		{
		}

		private void ToggleExpand()
		{
		}

		public T AddChild<T>(T prefab) where T : CustomTreeViewRow
		{
			return null;
		}

		public void RemoveChild(CustomTreeViewRow child)
		{
		}

		public float CalculateTotalHeight()
		{
			return 0f;
		}

		/// <summary>
		/// x and y are passed by reference, so any change made here stays visible to the caller,
		/// which allows a running position to carry from one row's call to the next.
		/// </summary>
		public void UpdateLayout(ref float x, ref float y, float indentation)
		{
		}
	}
}

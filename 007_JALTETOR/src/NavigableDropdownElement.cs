/*
 * A navigable focus for one dropdown entry, holding serialized links to its dropdown, a toggle, a
 * scroll rect and a template name; its ScrollRect property returns null.
 */
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR {
	public class NavigableDropdownElement : UINavigationFocus {
		[SerializeField]
		private string _templateName;

		[SerializeField]
		private NavigableDropdown _parent;

		[SerializeField]
		private Toggle _toggle;

		[SerializeField]
		private ScrollRect _scrollRect;

		public ScrollRect ScrollRect {
			get {
				return null;
			}
		}

		protected override void OnEnable() {
		}

		protected override void OnDisable() {
		}

		private void OnClick() {
		}
	}
}

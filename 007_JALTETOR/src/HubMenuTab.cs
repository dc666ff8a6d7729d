/*
 * Keeps one hub menu tab's state: the submenu it opens, whether it is selected, and a key prompt
 * object whose active state follows the hotkey visibility flag. Inspector-assigned fields link it
 * to buttons, canvas groups, other tabs, menu refs, transforms and an animation curve.
 */
using System;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR
{
	public class HubMenuTab : MonoBehaviour
	{
		public bool IsVisible { get; private set; }

		/// <summary>
		/// The submenu the tab opens.
		/// </summary>
		public HubMenuUI.ESubMenu associatedSubMenu;

		/// <summary>
		/// The key prompt shown on the tab now, and whether prompts are shown.
		/// </summary>
		public Image currentKeyIcon;

		public GameObject KeyIcon { get; private set; }

		public bool IsHotkeyVisible { get; private set; }

		public bool IsSelected { get; private set; }

		public void SetKeyIcon(GameObject keyIcon)
		{
			// Only stores the reference, so call SetHotkeyVisibility afterwards to make the new
			// icon match IsHotkeyVisible.
			KeyIcon = keyIcon;
		}

		public void SetHotkeyVisibility(bool visible)
		{
			IsHotkeyVisible = visible;
			// The flag is stored even with no icon set, so a later SetKeyIcon plus
			// SetHotkeyVisibility applies it.
			if (KeyIcon != null)
				KeyIcon.SetActive(visible);
		}

		public void SetState(bool selected)
		{
			// Only records the flag; nothing visual changes here.
			IsSelected = selected;
		}

		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private UIButton[] _buttons;

		[SerializeField]
		private CanvasGroup[] _canvasGroups;

		[SerializeField]
		private HubMenuTab[] _tabsToClose;

		[SerializeField]
		private ExclusiveMenuRef[] _closeOnMenusOpenMenuRefs;

		[SerializeField]
		private RectTransform _transform;

		[SerializeField]
		private RectTransform _parentTab;

		[SerializeField]
		private HubMenuTab _childTab;

		[SerializeField]
		private AnimationCurve _animationCurve;

		private float _animTime;

		private float _animDuration;

		public UIButton Button => null;

		/// <summary>
		/// This is a public delegate field, so subscribe with += because plain assignment replaces
		/// every existing listener.
		/// </summary>
		public System.Action<bool> VisibilityChanged;

		private void Awake()
		{
		}

		private void OnDestroy()
		{
		}

		public UIButton GetFirstButton()
		{
			return null;
		}

		public void SetVisible(bool visible)
		{

		}

		private void EnableTab(IHUDElement requester)
		{
		}

		private void DisableTab()
		{
		}

		private void Update()
		{
		}

		private void UpdateTransform()
		{
		}

	}

}

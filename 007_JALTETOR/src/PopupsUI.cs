using System;
using UnityEngine;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;

namespace JALTETOR
{
	/// <summary>
	/// Container for popup messages; popups open and close through the private message handlers.
	/// </summary>
	public class PopupsUI : MonoBehaviour, IHUDElement
	{
		public bool IsOpen
		{
			get
			{
				// Always false, so the HUD never sees this container as open.
				return false;
			}
		}

		public bool ShouldCloseOtherMenus
		{
			get
			{
				return false;
			}
		}

		public bool ShouldFocusOnOpen
		{
			get
			{
				return false;
			}
		}

		public bool AllowCameraControlsOnFocus
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns null rather than the serialized content root, so callers must handle a missing
		/// transform.
		/// </summary>
		public Transform RootContent
		{
			get
			{
				return null;
			}
		}

		public Action OnElementClose
		{
			get;
			set;
		}

		public bool IgnoreCloseRequestFrom(IHUDElement element)
		{
			return false;
		}

		public void OnHUDRequestClose(IHUDElement element = null)
		{
		}

		public void Destroy()
		{
		}

		public void Setup()
		{
		}

		private void OnDestroy()
		{
		}

		private void OnOpenMessage(MessagePopup message)
		{
		}

		private void OnCloseMessage(MessagePopup message)
		{
		}

		[SerializeField]
		private Transform _rootContent;

		/// <summary>
		/// Backdrop shown behind modal popups, set in the inspector.
		/// </summary>
		[SerializeField]
		private Transform _modalBackground;
	}
}

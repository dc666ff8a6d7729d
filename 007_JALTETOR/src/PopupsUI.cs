/*
 * Connects the game's message queue to on-screen popups. Setup subscribes to the queue's open and
 * close events. On open, a view is chosen: a fresh instance of the definition's dialog prefab, or
 * the shared view already under the content root. The modal background is then toggled and the
 * view shown. On close, the background is hidden, the view is closed and only prefab instances are
 * destroyed, while OnDestroy drops the subscriptions.
 */
using System;
using UnityEngine;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;

namespace JALTETOR
{
	public class PopupsUI : MonoBehaviour, IHUDElement
	{
		public bool IsOpen
		{
			get
			{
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
		/// The serialized content root, which holds the popups' view.
		/// </summary>
		public Transform RootContent
		{
			get
			{
				return _rootContent;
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

		/// <summary>
		/// Shows the game's message queue: each message it opens in the view under the content root.
		/// </summary>
		public void Setup()
		{
			var queue = GameApp.Instance.MessageQueue;
			// Removing before adding keeps a repeated Setup from subscribing a handler twice.
			queue.OnOpenMessage -= OnOpenMessage;
			queue.OnOpenMessage += OnOpenMessage;
			queue.OnCloseMessage -= OnCloseMessage;
			queue.OnCloseMessage += OnCloseMessage;
			// A message that is already current but has no UI instance is shown now, rather than
			// waiting for an open event.
			if (queue.CurrentMessage != null && queue.CurrentMessage.UIInstance == null)
				OnOpenMessage(queue.CurrentMessage);
		}

		private void OnDestroy()
		{
			// The app or its queue may already be gone during teardown, and then there is nothing
			// to unsubscribe from.
			if (GameApp.Instance == null || GameApp.Instance.MessageQueue == null)
				return;
			GameApp.Instance.MessageQueue.OnOpenMessage -= OnOpenMessage;
			GameApp.Instance.MessageQueue.OnCloseMessage -= OnCloseMessage;
		}

		private void OnOpenMessage(MessagePopup message)
		{
			// The definition's own dialog when it names one, else the shared view under the content root.
			MessagePopupUI view = message.Definition.DialogPrefab != null
				? Instantiate(message.Definition.DialogPrefab, _rootContent)
				: _rootContent.GetComponentInChildren<MessagePopupUI>(true);
			// A modal definition shows the background and a non-modal one hides it.
			if (_modalBackground != null)
				_modalBackground.gameObject.SetActive(message.Definition.Modal);
			view.Show(message, _rootContent);
		}

		private void OnCloseMessage(MessagePopup message)
		{
			if (_modalBackground != null)
				_modalBackground.gameObject.SetActive(false);
			if (message.UIInstance == null)
				return;
			message.UIInstance.CloseMenu();
			// Only views made from a prefab are destroyed, and the shared child view is closed but
			// kept for reuse.
			if (message.Definition.DialogPrefab != null)
				Destroy(message.UIInstance.gameObject);
		}

		[SerializeField]
		private Transform _rootContent;

		[SerializeField]
		private Transform _modalBackground;
	}
}

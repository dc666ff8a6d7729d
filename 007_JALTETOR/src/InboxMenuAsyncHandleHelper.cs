/*
 * Opens the inbox menu through asynchronous menu handles, loading them first when needed. OpenMenu
 * opens the menu directly when both this helper's handle and the inbox handle are loaded. If only
 * this handle is loaded, it releases and reloads it; if this handle is not loaded, it loads both.
 * In each loading case it remembers the message in _queuedMessageToOpenWith. ShortcutPressed shows
 * a no-connection popup on a connection failure; otherwise, unless the DLC manager is busy, it
 * plays a sound and then opens or loads.
 */
using FMODUnity;
using JALTETOR.UI;
using BELLENO.Core;
using static BELLENO.Core.Platform;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class InboxMenuAsyncHandleHelper : MustCallDestroy, IAsyncMenuHandleHelper
	{
		public void Setup(AsyncMenuHandle handle)
		{
		}

		public void OnLoad(MenuBase menu)
		{
		}

		public void OnUnload(MenuBase menu)
		{
		}

		public void OpenMenu(MessageInbox message)
		{
			bool loaded = this._handle.IsLoaded;
			if (loaded)
			{
				bool loaded2 = InboxMenuUtils.GetInboxHandle().IsLoaded;
				if (loaded2)
				{
					SingletonMonoBehaviour<UIManager>.Instance.OpenMenu(InboxMenuUtils.InboxMenuPath, null, true);
					InboxMenu inboxMenu = InboxMenuUtils.Get();
					inboxMenu.OpenMenu(message);
				}
				else
				{
					// Release followed by Load restarts this handle's loading from scratch.
					this._handle.Release();
					this._handle.Load();
					this._queuedMessageToOpenWith = message;
				}
			}
			else
			{
				this._handle.Load();
				this._queuedMessageToOpenWith = message;
				InboxMenuUtils.GetInboxHandle().Load();
			}
		}

		public void ShortcutPressed()
		{
			if (SingletonMonoBehaviour<PlatformManager>.Instance.CurrentUserStorageStatus == UserStorageStatus.ERROR_CONNECT_FAIL)
			{
				SingletonMonoBehaviour<UIManager>.Instance.OpenMenu(NoConnectionPopUp.Path, null, false);
			}
			else
			{
				if (!(SingletonMonoBehaviour<DLCManager>.MonoBehaviourInstance != null && SingletonMonoBehaviour<DLCManager>.Instance.IsBusy))
				{
					RuntimeManager.PlayOneShot(SingletonMonoBehaviour<UISoundEventContainer>.Instance.selected, default(Vector3));
					bool loaded = this._handle.IsLoaded;
					if (loaded)
					{
						SingletonMonoBehaviour<UIManager>.Instance.OpenMenu(InboxMenuUtils.InboxMenuPath, null, true);
					}
					else
					{
						this._handle.Load();
					}
				}
			}
		}

		private AsyncMenuHandle _handle;

		private MessageInbox _queuedMessageToOpenWith;
	}
}

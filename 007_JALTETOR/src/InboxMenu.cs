/*
 * Shows the inbox as a searchable, tabbed scrolling list and opens a per-type message panel for
 * the chosen message. Search edits, tab clicks and changes to any inbox item list all lead to
 * RefreshMessages, which rebuilds _messages. The scroll view then pulls its rows from _messages
 * through the data provider methods. Selecting a message, by click or through OpenMenu with a
 * message, goes through SelectMessage, which disables the list's scroll view until the panel's
 * OnClose runs OnMessageClosed.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using TMPro;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Input;
using static BELLENO.Core.Platform;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace JALTETOR
{
	public partial class InboxMenu : AnimatedMenuBase, IScrollViewContentDataProvider, IElementWithShortcut
	{
		/// <summary>
		/// RefreshFilters must come before OnClearSearch because it sets _filter, which
		/// RefreshMessages reads, and both calls end in a list refresh.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			this.SetCurrentState(4);
			this._inputSearch.onValueChanged.AddListener(new UnityAction<string>(this.OnSearchChanged));
			this._buttonClearSearch.OnClick.AddListener(new Action(this.OnClearSearch));
			// If two panels share a MessageType, the later one in _messageUIs wins.
			for (int j = 0; j < this._messageUIs.Length; j++)
			{
				InboxMessageUI messageUI = this._messageUIs[j];
				this._messagesByType[messageUI.MessageType] = messageUI;
			}
			this.RefreshFilters();
			this.OnClearSearch();
			Inbox inboxData = this._inbox.InboxData;
			List<ItemsList> lists = inboxData.Lists;
			for (int i = 0; i < lists.Count; i++)
			{
				lists[i].OnItemsChanged.AddListener(new Action(this.RefreshMessages));
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			Inbox inboxData = this._inbox.InboxData;
			List<ItemsList> lists = inboxData.Lists;
			// A new Action with the same target and method equals the one added in Awake, so this
			// removes it.
			for (int i = 0; i < lists.Count; i++)
			{
				lists[i].OnItemsChanged.RemoveListener(new Action(this.RefreshMessages));
			}
		}

		public override bool IgnoreCloseRequestFrom(IHUDElement element)
		{
			return ((element != null) ? element.Owner : null) != null && ((element != null) ? element.Owner : null).Menu is MessageInboxMenu;
		}

		private void OnClearSearch()
		{
			// Setting the text without notify keeps onValueChanged from firing, so the list
			// refreshes only once, through the direct call below.
			this._inputSearch.SetTextWithoutNotify(string.Empty);
			this.OnSearchChanged(null);
		}

		private void OnSearchChanged(string value)
		{
			// The argument is ignored and the field's text is read instead, so null is a valid
			// argument.
			this._search = this._inputSearch.text.RemoveAccents().ToLower();
			this.RefreshMessages();
		}

		public override void OpenMenu()
		{
			this.OpenMenu(null);
		}

		public void OpenMenu(MessageInbox message)
		{
			// Does nothing while a DLCManager exists and is busy.
			if (!(SingletonMonoBehaviour<DLCManager>.MonoBehaviourInstance != null && SingletonMonoBehaviour<DLCManager>.Instance.IsBusy))
			{
				if (base.IsOpen)
				{
					this._selectedMessage = message;
					this.OpenMenuInternal();
				}
				else
				{
					// When the menu is closed, the message is kept in _selectedMessage until the
					// UI manager opens the menu.
					this._openFocusSet = true;
					this._selectedMessage = message;
					SingletonMonoBehaviour<UIManager>.Instance.OpenMenu<InboxMenu>(this, "", default(bool?), false, true);
				}
			}
		}

		private void OpenMenuInternal()
		{
			// The message is marked read and the list refreshed first, so the row is then found by
			// reference in an up-to-date list.
			if (this._selectedMessage != null)
			{
				this._inbox.MarkMessageAsRead(this._selectedMessage);
				this.RefreshMessages();
				MessageInbox message = this._selectedMessage;
				int messageIndex = this._messages.FindIndex((InboxMessageItemData data) => data.Message == message);
				if (messageIndex >= 0)
				{
					ScrollViewItem scrollViewItem = this._scrollViewMessages.View.ItemForIndex(messageIndex);
					if (scrollViewItem != null)
					{
						this._scrollViewMessages.View.SetFocusedItem(scrollViewItem);
						this.SelectMessage(this._messages[messageIndex]);
					}
				}
			}
			else
			{
				if (this._messages.Count > 0)
				{
					this._scrollViewMessages.View.FocusIndex(0);
				}
			}
			// The request is consumed, so a later open without a message focuses row 0.
			this._selectedMessage = null;
		}

		public void ShortcutPressed()
		{
			// Works as a toggle. A loaded menu closes on its own if its owner menu has no
			// MenuParams; otherwise every menu closes except the DLC status one.
			if (this._asyncMenuHandle.IsLoaded)
			{
				AsyncMenuHandle asyncMenuHandle = this.Owner;
				if (asyncMenuHandle != null && ((asyncMenuHandle.Menu != null) ? asyncMenuHandle.Menu.MenuParams : null) == null)
				{
					SingletonMonoBehaviour<UIManager>.Instance.CloseMenu(this, false);
				}
				else
				{
					SingletonMonoBehaviour<UIManager>.Instance.CloseAllMenuPreservingDLCStatusMenu();
				}
			}
			else
			{
				if (SingletonMonoBehaviour<PlatformManager>.Instance.CurrentUserStorageStatus == UserStorageStatus.ERROR_CONNECT_FAIL)
				{
					SingletonMonoBehaviour<UIManager>.Instance.OpenMenu(NoConnectionPopUp.Path, new MenuNoConnectionPopUpParams(), false);
				}
				else
				{
					if (!(SingletonMonoBehaviour<DLCManager>.MonoBehaviourInstance != null && SingletonMonoBehaviour<DLCManager>.Instance.IsBusy))
					{
						RuntimeManager.PlayOneShot(SingletonMonoBehaviour<UISoundEventContainer>.Instance.selected, default(Vector3));
						this.OpenMenu(null);
					}
				}
			}
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			SingletonMonoBehaviour<UIManager>.Instance.CloseMenu(requestFrom, false);
		}

		private void ScrollRefreshed()
		{
			// Re-renders each row's bound view in place; each entry's Item is set by
			// InboxMenuMessageItem.Refresh.
			List<InboxMessageItemData> messages = this._messages;
			for (int i = 0; i < messages.Count; i++)
			{
				InboxMessageItemData inboxMessageItemData = messages[i];
				InboxMenuMessageItem inboxMenuMessageItem = inboxMessageItemData.Item as InboxMenuMessageItem;
				inboxMenuMessageItem.Refresh(inboxMessageItemData);
			}
		}

		protected override void Update()
		{
			base.Update();
			// Once the scroll position passes 0.1 the scroll-to-top tooltip is shown, and nothing
			// here hides it again.
			if (this._scrollViewMessages.View.ScrollPosition > 0.1f)
			{
				IconAndTooltipTab icon = this._scrollViewMessages.View.ToTop.Icon;
				if (!icon.TooltipBinding.IsVisible)
				{
					icon.TooltipBinding.Show(default(bool?), default(bool?));
				}
			}
			// While a message panel is open, the menu-close input closes the whole inbox.
			if (this._pendingMessageUI != null && this._pendingMessageUI.IsOpen && InputManager.Instance.Player.MenuClose.WasPerformedThisFrame())
			{
				SingletonMonoBehaviour<UIManager>.Instance.CloseMenu(this, false);
			}
		}

		public override void UpdateInput()
		{
			base.UpdateInput();
			IInboxMessageUI showedMessageUI = this._inbox.GetShowedMessageUI();
			if (showedMessageUI != null)
			{
				UINavigationManager instance = SingletonMonoBehaviour<UINavigationManager>.Instance;
				UINavigationFocusSet uiFocusSet = (instance != null) ? instance.UiFocusSet : null;
				bool hasUiFocus = ((uiFocusSet != null) ? uiFocusSet.CurrentFocus : null) != null;
				// UINavigation[2] closes the shown message panel only when no UI element holds
				// navigation focus.
				bool closePressed = InputManager.Instance.Player.UINavigation[2].WasPerformedThisFrame();
				if (closePressed && !hasUiFocus)
				{
					this.CloseOpenMessage();
				}
			}
		}

		private void OnMessagesChanged(MessageInbox newMessage)
		{
			this.RefreshMessages();
		}

		private void RefreshMessages()
		{
			// The list is rebuilt from scratch. Lists with null Items are skipped, and items that
			// are not MessageInbox become null in the cast and fail CanDisplay.
			this._messages.Clear();
			Inbox inboxData = this._inbox.InboxData;
			List<ItemsList> lists = inboxData.Lists;
			for (int i = 0; i < lists.Count; i++)
			{
				ItemsList itemsList = lists[i];
				List<ItemInstance> items = itemsList.Items;
				if (items != null)
				{
					for (int j = 0; j < items.Count; j++)
					{
						ItemInstance itemInstance = items[j];
						MessageInbox messageInbox = itemInstance as MessageInbox;
						if (this.CanDisplay(messageInbox))
						{
							this._messages.Add(new InboxMessageItemData(messageInbox));
						}
					}
				}
			}
			// Sorts only when the current filter's Tags.MoveNextOnItTo(2) is true; otherwise the
			// lists' own order is kept.
			if (this._filter.Tags.MoveNextOnItTo(2))
			{
				this._messages.Sort();
			}
			if (!string.IsNullOrEmpty(this._search))
			{
				// A message stays if its header or body contains the term; a null or empty search
				// keeps every message.
				this._messages.RemoveAll((InboxMessageItemData data) => !data.Header.ContainsInsensitive(this._search) && !data.Body.ContainsInsensitive(this._search));
			}
			// ScrollRefreshed runs only if the count is the same across the view refresh, which
			// pulls rows through GetItemDataCount and GetItemData.
			int countBeforeRefresh = this._messages.Count;
			this._scrollViewMessages.View.SetDataProvider(this);
			this._scrollViewMessages.View.Refresh(false);
			if (countBeforeRefresh == this._messages.Count)
			{
				this.ScrollRefreshed();
			}
		}

		private void RefreshFilters()
		{
			// The filters are matched to _filterTabs by index, so tab i selects filter i. There
			// must be at least one tab and no more than three.
			ItemsListFilter firstTabFilter = new ItemsListFilter();
			firstTabFilter.Tags.Add(1);
			firstTabFilter.Tags.Add(16);
			firstTabFilter.Tags.Add(256);
			firstTabFilter.Tags.Add(4096);
			firstTabFilter.Tags.Add(65536);
			firstTabFilter.Tags.Add(64);
			firstTabFilter.Tags.Add(4);
			firstTabFilter.Tags.Add(8192);
			firstTabFilter.Tags.Add(1048576);
			firstTabFilter.Tags.Add(2097152);
			this._messageFilters.Add(firstTabFilter);
			ItemsListFilter secondTabFilter = new ItemsListFilter();
			secondTabFilter.Tags.Add(262144);
			this._messageFilters.Add(secondTabFilter);
			ItemsListFilter thirdTabFilter = new ItemsListFilter();
			thirdTabFilter.Tags.Add(262144);
			thirdTabFilter.Tags.Add(32);
			this._messageFilters.Add(thirdTabFilter);
			int num = 0;
			while (num < this._filterTabs.Length)
			{
				IconAndTooltipTab iconAndTooltipTab = this._filterTabs[num];
				// The per-iteration copy gives each closure its own index; capturing num directly
				// would make every tab use the final count.
				int tabIndex = num;
				iconAndTooltipTab.Clickable.OnClick.AddListener(new Action(delegate
				{
					this.OnSelectFilterTab(tabIndex);
				}));
				num++;
			}
			if (this._messageFilters.Count > 0)
			{
				this.OnSelectFilterTab(0);
			}
		}

		private void OnSelectFilterTab(int filterIndex)
		{
			if (this._currentTab != null)
			{
				this._currentTab.SetSelected(false);
			}
			this._currentTab = this._filterTabs[filterIndex];
			this._currentTab.SetSelected(true);
			this._filter = this._messageFilters[filterIndex];
			this._textFilter.SetText(this._currentTab.Tooltip.Key);
			// If anything holds UI focus, focus returns to the first row for the new tab.
			if (SingletonMonoBehaviour<UINavigationManager>.Instance.UiFocusSet.CurrentFocus != null)
			{
				this._scrollViewMessages.View.FocusIndex(0);
			}
			this.RefreshMessages();
		}

		private bool CanDisplay(MessageInbox message)
		{
			bool canDisplay;
			// A null entry or a null inner message is never shown; otherwise CanBeDisplayed
			// decides.
			if (message == null)
			{
				canDisplay = false;
			}
			else
			{
				Message innerMessage = message.Message;
				if (innerMessage == null)
				{
					canDisplay = false;
				}
				else
				{
					canDisplay = innerMessage.CanBeDisplayed;
				}
			}
			return canDisplay;
		}

		public int GetItemDataCount()
		{
			int messageCount = this._messages.Count;
			// Each time the view asks, the no-messages text is shown exactly when the count is
			// zero.
			this._textNoMessages.gameObject.SetActive(messageCount <= 0);
			return messageCount;
		}

		public ScrollViewItem GetItemPrefab()
		{
			return this._prefabMessageItem;
		}

		public ScrollViewItem.IData GetItemData(int index)
		{
			return this._messages[index];
		}

		public void OnItemCreated(ScrollViewItem item)
		{
			InboxMenuMessageItem inboxMenuMessageItem = item as InboxMenuMessageItem;
			// Data is read at click time, so a reused row reports the message it currently shows.
			inboxMenuMessageItem.Button.OnClick.AddListener(new Action(delegate
			{
				this.OnItemClicked(inboxMenuMessageItem.Data);
			}));
		}

		private void OnItemClicked(ScrollViewItem.IData dataIn)
		{
			InboxMessageItemData message = dataIn as InboxMessageItemData;
			this._inbox.MarkMessageAsRead(message.Message);
			this.SelectMessage(message);
		}

		private bool GetMessageUI(EInboxMessageType messageType, out InboxMessageUI messageUI)
		{
			messageUI = null;
			// Returns false when no panel is registered for the type, and SelectMessage then does
			// nothing.
			return this._messagesByType.TryGetValue(messageType, out messageUI);
		}

		private void SelectMessage(InboxMessageItemData data)
		{
			MessageInbox message = data.Message;
			EInboxMessageType messageType = message.Message.MessageType;
			InboxMessageUI inboxMessageUI;
			if (this.GetMessageUI(messageType, out inboxMessageUI))
			{
				// The open panel is closed first, and the list's scroll view stays disabled until
				// OnMessageClosed turns it back on.
				this._pendingMessageUI = inboxMessageUI;
				this._pendingMessageUI.SetAnim(this._animation);
				this.CloseOpenMessage();
				if (this._currentMessageUI != inboxMessageUI)
				{
					this._currentMessageUI = inboxMessageUI;
				}
				this._scrollViewMessages.enabled = false;
				message.MarkAsSeen();
				this._pendingMessageUI.OnClose += this.OnMessageClosed;
				// Tells the inbox which panel is showing; OnMessageClosed resets it to null.
				this._inbox.OpenMessage(inboxMessageUI);
				inboxMessageUI.Open(message);
			}
		}

		private void CloseOpenMessage()
		{
			if (this._currentMessageUI)
			{
				this._currentMessageUI.Close();
			}
		}

		private void OnMessageClosed()
		{
			this._inbox.OpenMessage(null);
			this.CloseOpenMessage();
			// During destruction the scroll view is left disabled. Focus returns to the list only
			// if this menu is focused.
			if (!base.IsBeingDestroyed)
			{
				this._scrollViewMessages.enabled = true;
				if (base.IsFocused)
				{
					this._scrollViewMessages.View.FocusCurrentChild();
				}
			}
		}

		[SerializeField]
		private ScrollViewContent _scrollViewMessages;

		[SerializeField]
		private InboxMenuMessageItem _prefabMessageItem;

		[SerializeField]
		private InboxMessageUI[] _messageUIs;

		[SerializeField]
		private TMP_InputField _inputSearch;

		[SerializeField]
		private UIButton _buttonClearSearch;

		[SerializeField]
		private TMP_Text _textFilter;

		[SerializeField]
		private IconAndTooltipTab[] _filterTabs;

		[SerializeField]
		private TMP_Text _textNoMessages;

		private MessageQueueInbox _inbox;

		private MessageInbox _selectedMessage;

		private InboxMessageUI _currentMessageUI;

		/// <summary>
		/// The panel opened by the latest SelectMessage; Update watches it for the close input.
		/// </summary>
		private InboxMessageUI _pendingMessageUI;

		private int _selectedMessageIndex;

		/// <summary>
		/// The rows currently shown, rebuilt by RefreshMessages and indexed by the scroll view.
		/// </summary>
		private List<InboxMessageItemData> _messages = new List<InboxMessageItemData>();

		private Dictionary<EInboxMessageType, InboxMessageUI> _messagesByType = new Dictionary<EInboxMessageType, InboxMessageUI>();

		private bool _openFocusSet;

		private string _search;

		private List<ItemsListFilter> _messageFilters = new List<ItemsListFilter>();

		private ItemsListFilter _filter;

		private IconAndTooltipTab _currentTab;
	}
}

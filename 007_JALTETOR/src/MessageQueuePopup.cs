/*
 * Keeps the game's pop-up messages in two ordered lists, one for inside a level and one for
 * outside it, and shows them one at a time. Callers queue messages through Push, PushFirst,
 * PushPriority or the Show and SendMessage builders, which fill in a definition and push it.
 * OnUpdate must be called each frame: it ticks the shown message, pops it once complete and brings
 * up the next. SetInLevel and SetDuringLoading move messages between the two lists and reparent or
 * clone their widgets onto the stored canvas, reporting each open and close through OnOpenMessage
 * and OnCloseMessage. While loading is flagged, nothing new opens and pushes land in the
 * out-of-level list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using JALTETOR;
using UnityEngine;


namespace JALTETOR
{
	/// <summary>
	/// Only one message is current at a time. It is taken from the head of the active list and
	/// stays in that list until Pop removes it.
	/// </summary>
	public class MessageQueuePopup : MustCallDestroy
	{
		/// <summary>
		/// Messages queued or shown while in a level; it also holds PersistDuringLoad messages that
		/// wait here across a load.
		/// </summary>
		private List<MessagePopup> _messagesInLevel;
		/// <summary>
		/// Messages for outside a level, and the list every push uses while loading is flagged.
		/// </summary>
		private List<MessagePopup> _messagesOutOfLevel;
		/// <summary>
		/// The message on screen. It still sits in one of the lists, and Pop keeps that list and
		/// this field in step.
		/// </summary>
		private MessagePopup _currentMessage;
		/// <summary>
		/// Raised whenever a message is shown, including when a widget is cloned or moved onto the
		/// canvas during a transition.
		/// </summary>
		public Action<MessagePopup> OnOpenMessage;
		public Action<MessagePopup> OnCloseMessage;
		/// <summary>
		/// Set to true only by Clear, and reset by the next OnUpdate or the next message shown.
		/// </summary>
		public bool MessageJustClosed { get; private set; } = false;

		private bool _inLevel = false;
		/// <summary>
		/// Parent for widgets that are moved or cloned when messages change list; it is set through
		/// SetCanvasTransform.
		/// </summary>
		private Transform _canvasTransform;

		/// <summary>
		/// While set, Messages returns the out-of-level list and CanOpenMessages refuses to open
		/// anything.
		/// </summary>
		private bool _duringLoading = false;

		public bool HasCurrentMessage => _currentMessage != null;
		public MessagePopup CurrentMessage => _currentMessage;

		private List<MessagePopup> Messages
		{
			get
			{
				// Example: in a level with loading set, play mode returns the out-of-level list;
				// outside play mode the loading flag is ignored and the in-level list is returned.
				if (Application.isPlaying && _duringLoading)
					return _messagesOutOfLevel;

				return _inLevel ? _messagesInLevel : _messagesOutOfLevel;
			}
		}

		public bool InLevel => _inLevel;

		public MessageQueuePopupConfig Config { get; }

		/// <summary>
		/// The queue the game made at start, for the callers that have no reference to it.
		/// </summary>
		public static MessageQueuePopup CurrentMessageQueue { get; private set; }

		/// <summary>
		/// Name of the sound effect played when the open messages are hidden.
		/// </summary>
		public static string SoundEffectHideMessage { get; set; }

		/// <summary>
		/// Private, so queues are built through Create, which also records the instance as
		/// CurrentMessageQueue.
		/// </summary>
		private MessageQueuePopup()
		{
			_messagesInLevel = new List<MessagePopup>();
			_messagesOutOfLevel = new List<MessagePopup>();
		}

		/// <summary>
		/// Makes the queue and makes it the current one.
		/// </summary>
		public static MessageQueuePopup Create()
		{
			// Each call replaces the static reference, and an older queue keeps working for
			// whoever still holds it.
			CurrentMessageQueue = new MessageQueuePopup();
			return CurrentMessageQueue;
		}

		public static bool IsPopupOpen()
		{
			// Also false when Create has not been called yet.
			return CurrentMessageQueue != null && CurrentMessageQueue.HasCurrentMessage;
		}

		public bool HasVisibleMessages()
		{
			// Stricter than HasCurrentMessage: the current message must also have a widget whose
			// GameObject is active itself, since activeSelf ignores the state of its parents.
			return _currentMessage != null && _currentMessage.UIInstance != null && _currentMessage.UIInstance.gameObject.activeSelf;
		}

		/// <summary>
		/// Hides the message on screen and every queued one.
		/// </summary>
		public void HideAllMessage()
		{
			// Only hides the widgets; the messages stay queued and the current one stays current.
			_currentMessage?.Unshow();
			foreach (MessagePopup message in Messages)
				message.Unshow();
		}

		/// <summary>
		/// Queues a one-button message for the data, or for a save prompt one button per option
		/// (discard, save, cancel); the data's own callback and onSelected run when the player
		/// answers it.
		/// </summary>
		public MessagePopup ShowMessage(MessageData data, Action<MessageData> onSelected = null)
		{
			MessagePopup2ButtonDefinition definition = new MessagePopup2ButtonDefinition(delegate (int choice)
			{
				// A save prompt records the pressed choice only when it equals DISCARD_PROGRESS or
				// SAVE_PROGRESS; any other choice is stored as CANCEL.
				if (data is SaveMessageData saveData)
					saveData._activity = choice == SaveMessageData.DISCARD_PROGRESS || choice == SaveMessageData.SAVE_PROGRESS ? choice : SaveMessageData.CANCEL;
				// The data's own callback runs before the caller's, and the answer returns true in
				// every case.
				data.OnSelected?.Invoke(data);
				onSelected?.Invoke(data);
				return true;
			});
			definition.headerText = new LocalisedString(data.LocKey);
			// Only save prompts get button texts here; other data sets just the header from its
			// LocKey.
			if (data is SaveMessageData)
			{
				definition.button1text = new LocalisedString("DISCARD_PROGRESS");
				definition.button2text = new LocalisedString("SAVE_PROGRESS");
				definition.button3text = new LocalisedString("Global/Cancel_CAPS");
			}
			MessagePopup message = new MessagePopup();
			message.SetDefinition(definition);
			// Keeping the data on the message lets PurgeMessageQueueOfData pick out these messages
			// later.
			message.Data = data;
			// Push can drop the message as a duplicate, so the returned message may not be in any
			// list.
			Push(message);
			return message;
		}

		/// <summary>
		/// Drops the queued messages that were made from message data.
		/// </summary>
		public void PurgeMessageQueueOfData()
		{
			// The ToList snapshot is needed because Pop removes items from the list being
			// filtered; the current message is excluded so the one on screen stays.
			foreach (MessagePopup message in Messages.Where(x => x.Data is MessageData && x != _currentMessage).ToList())
				Pop(message);
		}

		public void SetInLevel(bool inLevel)
		{
			// A repeated call is logged as an error and changes nothing, so callers must alternate
			// true and false.
			if (inLevel == _inLevel)
			{
				Debug.LogError("Attempting to set level to state it is already in");
				return;
			}

			Debug.Log("message queue popup InLevel is now " + inLevel);
			_inLevel = inLevel;

			if (_inLevel)
			{
				// Entering a level: each out-of-level message not yet marked persist gets marked,
				// its widget moved onto the canvas, and its open reported again.
				foreach (MessagePopup message in _messagesOutOfLevel)
				{
					if (!message.persist)
					{
						message.persist = true;
						var widget = message.UIInstance;
						// With worldPositionStays false, the widget keeps its local position,
						// rotation and scale relative to the new parent.
						widget.transform.SetParent(_canvasTransform, false);
						OnOpenMessage?.Invoke(message);
					}
				}
				_messagesInLevel.AddRange(_messagesOutOfLevel.Where(x => !x.persist));
				_messagesOutOfLevel.RemoveAll(x => !x.persist);
				MessagePopup currentMessage = _currentMessage;
				// TransferPersistentMessages reads _currentMessage.UIInstance, so it only runs when
				// there is a current message and that message has a widget.
				if (((currentMessage != null) ? currentMessage.UIInstance : null) != null)
					TransferPersistentMessages();

				// When the shown message is a two-button one, its widget calls EnableSafeArea with
				// false for the currency display and the chained notifications found under it.
				if (_currentMessage?.Definition is MessagePopup2ButtonDefinition messagePopup2ButtonDef)
				{
					SafeAreaPersistent widgetSafeArea = _currentMessage.UIInstance as SafeAreaPersistent;
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<CurrencyDisplay>(), false);
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<PopupNotificationChained>(), false);
				}

				return;
			}
			// Leaving a level: the open message either becomes a copy of its widget, kept on the
			// canvas, or it is closed. The in-level queue is emptied at the end but for the
			// PersistDuringLoad messages not on screen, which wait there for the next level.
			if (_currentMessage != null)
			{
				if (_currentMessage.InEvent)
				{
					var widget = UnityEngine.Object.Instantiate(_currentMessage.UIInstance.gameObject).GetComponent<MessagePopupUI>();
					widget.transform.SetParent(_canvasTransform, false);
					MessagePopup messagePopup = new MessagePopup();
					messagePopup.SetDefinition(new MessagePopup2ButtonDefinition(CloseEventEdits));
					messagePopup.UIInstance = widget;
					messagePopup.PostShow();

					MessagePopup2ButtonDefinition messagePopup2ButtonDef = _currentMessage.Definition as MessagePopup2ButtonDefinition;
					// The event's main pop-up is queued in the out-of-level list so it can come
					// back outside the level.
					if (messagePopup2ButtonDef != null)
						_messagesOutOfLevel.Add(messagePopup2ButtonDef.eventMainPopup);

					OnCloseMessage?.Invoke(_currentMessage);
					// _inLevel is already false, so Messages is now the out-of-level list; Pop
					// still clears _currentMessage because the message matches.
					Pop(_currentMessage);
					OnOpenMessage?.Invoke(messagePopup);
				}
				else
					Close(_currentMessage);
			}
			// Messages now returns the out-of-level list, so this checks whether any of those
			// messages has PersistDuringLoad, and runs the transfer at most once.
			foreach (MessagePopup message in Messages)
			{
				if (message.PersistDuringLoad)
				{
					TransferPersistentMessages();
					break;
				}
			}
			// Keeps only PersistDuringLoad messages in the in-level list, and drops the current
			// one even if it has that flag. Example: [A current and flagged, B flagged, C] becomes
			// [B].
			_messagesInLevel.RemoveAll(x => !x.PersistDuringLoad || x == _currentMessage);
		}

		private void TransferPersistentMessages()
		{
			// Walks backwards so RemoveAt(i) and the Add calls at the end don't shift entries not
			// yet visited. Each moved message is inserted at index 0, so order is kept:
			// out-of-level [A, B], both flagged and not current, gives in-level [A, B].
			int i = _messagesOutOfLevel.Count - 1;
			while (i >= 0)
			{
				if (_messagesOutOfLevel[i].PersistDuringLoad)
				{
					MessagePopup movedMessage = _messagesOutOfLevel[i];
					// The current message isn't moved as it is: an event message is replaced by a
					// clone, and any other is closed.
					if (_currentMessage == movedMessage)
					{
						if (movedMessage.InEvent)
						{
							MessagePopup message = movedMessage;
							GameObject clonedWidgetObject = UnityEngine.Object.Instantiate(_currentMessage.UIInstance.gameObject);
							MessagePopupUI messagePopupWidget = clonedWidgetObject.GetComponent<MessagePopupUI>();
							messagePopupWidget.transform.SetParent(_canvasTransform);
							movedMessage = new MessagePopup();
							// The clone's answer passes the choice to the original message's
							// handler when that message has a response, and closes either way.
							movedMessage.SetDefinition(new MessagePopup2ButtonDefinition(delegate (int x)
							{
								if (message.HasResponse())
									message.HandleResponse(x);
								return true;
							}));
							movedMessage.UIInstance = messagePopupWidget;
							movedMessage.PostShow();

							MessagePopup2ButtonDefinition messagePopup2ButtonDef = _currentMessage.Definition as MessagePopup2ButtonDefinition;
							if (messagePopup2ButtonDef != null)
								_messagesOutOfLevel.Add(messagePopup2ButtonDef.eventMainPopup);

							OnCloseMessage?.Invoke(_currentMessage);
							Pop(_currentMessage);
							// Placed at the front of the in-level list so it is the first picked
							// up there.
							_messagesInLevel.Insert(0, movedMessage);
							OnOpenMessage?.Invoke(movedMessage);
						}
						else
							Close(movedMessage);
					}
					else
					{
						// A waiting message that isn't current is marked persist, reparented to
						// the canvas, reported open again, and moved from the out-of-level list to
						// the front of the in-level one.
						movedMessage.persist = true;
						var widget = movedMessage.UIInstance;
						widget.transform.SetParent(_canvasTransform, false);
						_messagesInLevel.Insert(0, movedMessage);
						OnOpenMessage?.Invoke(movedMessage);
						_messagesOutOfLevel.RemoveAt(i);
					}
				}
				i--;
			}
		}

		public void SetDuringLoading(bool duringLoading)
		{
			Debug.Log("message queue popup DuringLoading is now " + duringLoading);
			_duringLoading = duringLoading;

			// Loading finished: PersistDuringLoad messages lose the persist flag and stay in the
			// in-level list. Those still marked persist get a cloned widget on the canvas and move
			// to the out-of-level list; any without the flag stay.
			if (!_duringLoading)
			{
				Debug.Log($"We've finished loading. About to transfer {_messagesInLevel.Count} messages from in level.");
				foreach (MessagePopup message in _messagesInLevel)
				{
					Debug.Log($"Transferring a message...");
					if (message.PersistDuringLoad)
						message.persist = false;
					if (message.persist)
					{
						// For a carried message, close is reported before the clone is made and
						// opened. The clone becomes the message's widget.
						OnCloseMessage?.Invoke(message);
						// The clone replaces the message's widget reference; the earlier widget
						// object is left where it is and is not destroyed here.
						var widget = UnityEngine.Object.Instantiate(message.UIInstance.gameObject).GetComponent<MessagePopupUI>();
						widget.transform.SetParent(_canvasTransform, false);
						message.UIInstance = widget;
						OnOpenMessage?.Invoke(message);
					}
				}
				// Only messages still marked persist move, and by now they carry their cloned
				// widgets.
				_messagesOutOfLevel.AddRange(_messagesInLevel.Where(x => x.persist));
				_messagesInLevel.RemoveAll(x => x.persist);

				// Same guard as when entering a level, followed by the same EnableSafeArea
				// changes.
				MessagePopup currentMessage = _currentMessage;
				if (((currentMessage != null) ? currentMessage.UIInstance : null) != null)
					TransferPersistentMessages();

				if (_currentMessage?.Definition is MessagePopup2ButtonDefinition messagePopup2ButtonDef)
				{
					SafeAreaPersistent widgetSafeArea = _currentMessage.UIInstance as SafeAreaPersistent;
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<CurrencyDisplay>(), false);
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<PopupNotificationChained>(), false);
				}
				else if (_currentMessage?.Definition is MessagePopupQuitDefinition messagePopupQuitDef)
				{
					SafeAreaPersistent widgetSafeArea = _currentMessage.UIInstance as SafeAreaPersistent;
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<PopupNotificationChained>(), false);
				}

				return;
			}
			else
			{
				// Loading starts: each out-of-level message without PersistDuringLoad is marked
				// persist, reparented and reported open. After the loop, only PersistDuringLoad
				// messages can still lack the persist flag, and those move to the in-level list.
				foreach (MessagePopup message in _messagesOutOfLevel)
				{
					if (!message.PersistDuringLoad)
					{
						message.persist = true;
						var widget = message.UIInstance;
						widget.transform.SetParent(_canvasTransform, false);
						OnOpenMessage?.Invoke(message);
					}
				}
				_messagesInLevel.AddRange(_messagesOutOfLevel.Where(x => !x.persist));
				_messagesOutOfLevel.RemoveAll(x => !x.persist);

				MessagePopup currentMessage = _currentMessage;
				if (((currentMessage != null) ? currentMessage.UIInstance : null) != null)
					TransferPersistentMessages();

				if (_currentMessage?.Definition is MessagePopup2ButtonDefinition messagePopup2ButtonMsg)
				{
					SafeAreaPersistent widgetSafeArea = _currentMessage.UIInstance as SafeAreaPersistent;
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<CurrencyDisplay>(), false);
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<PopupNotificationChained>(), false);
				}
				else if (_currentMessage?.Definition is MessagePopupQuitDefinition messagePopupQuitDef)
				{
					SafeAreaPersistent widgetSafeArea = _currentMessage.UIInstance as SafeAreaPersistent;
					widgetSafeArea.EnableSafeArea(widgetSafeArea.GetComponentInChildren<PopupNotificationChained>(), false);
				}

				return;
			}
		}

		/// <summary>
		/// Stores the parent used by every reparent and clone in the level and loading transitions.
		/// Until it is set, those calls pass a null parent, which puts widgets at the scene root.
		/// </summary>
		private void SetCanvasTransform(Transform canvasTransform)
		{
			Debug.Log($"AA - SetCanvasTransform to {canvasTransform}");
			_canvasTransform = canvasTransform;
		}

		private void ClearCurrentMessage()
		{
			_currentMessage = null;
		}

		/// <summary>
		/// The answer of the pop-up that stands in for an event's message once the level is left:
		/// any choice closes it.
		/// </summary>
		private bool CloseEventEdits(int choice)
		{
			return true;
		}

		public void OnUpdate()
		{
			// Reset every frame, so a true value set by Clear is seen until the next update at
			// most.
			MessageJustClosed = false;
			if (_currentMessage != null)
			{
				_currentMessage.OnUpdate();
				// A finished message is popped here, and the next one can open in the same call.
				if (_currentMessage.IsComplete)
				{
					Pop(_currentMessage);
				}
			}
			TryShowNextMessage();
		}

		public void Push(MessagePopup message)
		{
			// The duplicate check covers only the active list. A message whose header and body
			// both compare equal with == to a queued or shown one is logged and dropped, and
			// nothing is shown.
			if (Messages.Exists(x => x.Definition.headerText == message.Definition.headerText && x.Definition.bodyText == message.Definition.bodyText))
			{
				Debug.LogError("Popup with the same title and body was already pushed! Popping new message.");
				return;
			}

			Messages.Add(message);
			// Opens the message only if nothing is current and opening is allowed.
			TryShowNextMessage();
		}

		public void PushFirst(MessagePopup message)
		{
			// Skips the duplicate check. The message goes ahead of the current one in the list;
			// the current one stays shown, and the new one comes up once the current one is
			// popped.
			Messages.Insert(0, message);
			TryShowNextMessage();
		}

		public void PushPriority(MessagePopup message)
		{
			// Inserts right after the first message of equal priority, else before the first of
			// lower priority, else at the end. Example: with priorities [5, 3, 3, 1], a new 3
			// gives [5, 3, new, 3, 1]. A new 4 finds no equal, and the first lower one is the 3 at
			// index 1, giving [5, new, 3, 3, 1].
			int priorityIndex = Messages.FindIndex((MessagePopup x) => x.Definition.popupPriority == message.Definition.popupPriority);
			if (priorityIndex >= 0)
			{
				Messages.Insert(priorityIndex + 1, message);
			}
			else
			{
				priorityIndex = Messages.FindIndex((MessagePopup x) => x.Definition.popupPriority < message.Definition.popupPriority);
				if (priorityIndex >= 0)
				{
					Messages.Insert(priorityIndex, message);
				}
				else
				{
					Messages.Add(message);
				}
			}
			TryShowNextMessage();
		}

		/// <summary>
		/// Matches by header and body, or for two-button dialogs also by the first button's text.
		/// The second test applies only when both definitions are two-button ones.
		/// </summary>
		public void Close(MessagePopup message)
		{
			// FirstOrDefault takes the first match in the active list, so only one copy is closed
			// per call.
			MessagePopup messagePopup = Messages.FirstOrDefault(delegate(MessagePopup x)
			{
				if (x.Definition.headerText == message.Definition.headerText && x.Definition.bodyText == message.Definition.bodyText)
				{
					return true;
				}
				MessagePopup2ButtonDefinition queuedDefinition = x.Definition as MessagePopup2ButtonDefinition;
				MessagePopup2ButtonDefinition messageDefinition = message.Definition as MessagePopup2ButtonDefinition;
				return queuedDefinition != null && messageDefinition != null && ((queuedDefinition?.headerText == messageDefinition?.headerText) && (queuedDefinition?.bodyText == messageDefinition?.bodyText)) && (queuedDefinition?.button1text.GetLocalisedString() == messageDefinition?.button1text.GetLocalisedString());
			});
			if (messagePopup != null)
			{
				// Pop reports and clears the current slot when the match is on screen. The next
				// message is tried only if nothing became current, for example a follow-up that
				// Pop put in place.
				Pop(messagePopup, tryShowNext: false);
				if (CurrentMessage == null)
				{
					TryShowNextMessage();
				}
			}
		}

		public void Clear()
		{
			// Unlike Pop, this doesn't unshow widgets or bring up follow-ups; only the current
			// message's close is reported.
			if (_currentMessage != null)
			{
				OnCloseMessage?.Invoke(_currentMessage);
				_currentMessage = null;
				MessageJustClosed = true;
			}
			_messagesInLevel.Clear();
			_messagesOutOfLevel.Clear();
		}

		private void Pop(MessagePopup message, bool tryShowNext = true)
		{
			// Returns with no effect when the message is neither in the active list nor current.
			if (!Messages.Remove(message) && !(_currentMessage == message))
			{
				return;
			}
			// For the current message, close is reported and the slot cleared; a message that
			// isn't two-button ends here.
			if (_currentMessage == message)
			{
				OnCloseMessage?.Invoke(message);
				_currentMessage = null;
				if (!(message.Definition is MessagePopup2ButtonDefinition messageDefinition))
					return;
				MessagePopup2ButtonDefinition currentDefinition = _currentMessage?.Definition as MessagePopup2ButtonDefinition;
				MessagePopup2ButtonDefinition poppedDefinition = messageDefinition;
				// When the popped two-button definition carries a popup2Definition, that follow-up
				// can be made current directly, shown and reported open, without entering any
				// list.
				if ((!(currentDefinition?.headerText == poppedDefinition?.headerText) || !(currentDefinition?.bodyText == poppedDefinition?.bodyText) || !(currentDefinition?.button1text.GetLocalisedString() == poppedDefinition?.button1text.GetLocalisedString())) && poppedDefinition?.popup2Definition != null)
				{
					_currentMessage = poppedDefinition.popup2Definition;
					_currentMessage.PostShow();
					OnOpenMessage?.Invoke(_currentMessage);
				}
			}
			else
			{
				// A queued message that isn't current is unshown. If the current message is its
				// follow-up and points back to it, the current slot is cleared too.
				message.Unshow();
				MessagePopup2ButtonDefinition messageDefinition = message.Definition as MessagePopup2ButtonDefinition;
				if (messageDefinition != null && _currentMessage?.Definition is MessagePopup2ButtonDefinition currentDefinition && currentDefinition.popup2Definition == message && _currentMessage == messageDefinition.popup2Definition)
				{
					ClearCurrentMessage();
				}
			}
		}

		private void TryShowNextMessage()
		{
			// Opens the head of the active list only when opening is allowed, nothing is current
			// and the list isn't empty; the message is not removed from the list.
			if (CanOpenMessages() && _currentMessage == null && Messages.Count > 0)
			{
				_currentMessage = Messages[0];
				MessageJustClosed = false;
				_currentMessage.PostShow();
				OnOpenMessage?.Invoke(_currentMessage);
			}
		}

		private bool CanOpenMessages()
		{
			// Works out to !_duringLoading in every case: while loading the first branch returns
			// false, and when not loading either branch returns true.
			if (!_inLevel || _duringLoading)
			{
				return !_duringLoading;
			}
			return true;
		}

		/// <summary>
		/// The only builder here that exposes persist and show-first. It returns the message even
		/// when Push drops it as a duplicate.
		/// </summary>
		public Message SendMessage(string title, string text, LocalisedString button1text, LocalisedString button2text, int defaultChoice, Func<int, bool> response, bool pauseOverride = false, bool showImmediately = false, bool persist = false)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = title;
			messagePopup2ButtonDefinition.bodyText = text;
			messagePopup2ButtonDefinition.button1text = button1text;
			messagePopup2ButtonDefinition.button2text = button2text;
			messagePopup2ButtonDefinition.SetDefaultChoice(defaultChoice);
			messagePopup2ButtonDefinition.pauseOverride = pauseOverride;
			messagePopup2ButtonDefinition.persist = persist;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			if (showImmediately)
				PushFirst(message);
			else
				Push(message);
			return message;
		}

		/// <summary>
		/// Three-button variant: no persist or show-first option, and nothing is returned.
		/// </summary>
		public void SendMessage(string title, string text, LocalisedString button1text, LocalisedString button2text, LocalisedString button3text, int defaultChoice, Func<int, bool> response, bool pauseOverride = false)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = title;
			messagePopup2ButtonDefinition.bodyText = text;
			messagePopup2ButtonDefinition.button1text = button1text;
			messagePopup2ButtonDefinition.button2text = button2text;
			messagePopup2ButtonDefinition.button3text = button3text;
			messagePopup2ButtonDefinition.SetDefaultChoice(defaultChoice);
			messagePopup2ButtonDefinition.pauseOverride = pauseOverride;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void SendMessage(string title, string text, string description, CharacterInstance character, LocalisedString button1text, LocalisedString button2text, int defaultChoice, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = title;
			messagePopup2ButtonDefinition.bodyText = text;
			messagePopup2ButtonDefinition.button1text = button1text;
			messagePopup2ButtonDefinition.button2text = button2text;
			messagePopup2ButtonDefinition.SetDefaultChoice(defaultChoice);
			// This prompt neither pauses the game nor is left uncentered.
			messagePopup2ButtonDefinition.doPauseGame = false;
			messagePopup2ButtonDefinition.isCentered = true;
			// A character profile takes precedence. The description goes to middleButtonText only
			// when there is no character and the description isn't null or empty.
			if (character != null)
				messagePopup2ButtonDefinition.AddImageProfile(character);
			else if (!string.IsNullOrEmpty(description))
				messagePopup2ButtonDefinition.middleButtonText = description;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowCancelEventEdits(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CancelEditsBody");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("UI/Popups/Popup2Button/Cancel");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmCancel");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			// "N0" formats with group separators and no decimals in the current culture; for
			// example, 12500 becomes "12,500" under en-US. The text fills the "cost" placeholder
			// of the first button's suffix.
			string costText = UiDataBindingsPlayerMessages.Instance.UnsavedChangesCost.ToString("N0");
			messagePopup2ButtonDefinition.button1SuffixParams = new Dictionary<string, string>
			{
				{
					"cost",
					costText
				}
			};
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowDeleteEvent(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			// Unlike the edit-cancel prompts, no cost parameter is attached.
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/DeleteEventBody");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("UI/Popups/Popup2Button/Cancel");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmDelete");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowRejectCourseEdits(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/RejectEditsCourseBody");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("UI/Popups/Popup2Button/Cancel");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/RejectEditsCancel");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			// Same cost formatting and placeholder as in ShowCancelEventEdits.
			string costText = UiDataBindingsPlayerMessages.Instance.UnsavedChangesCost.ToString("N0");
			messagePopup2ButtonDefinition.button1SuffixParams = new Dictionary<string, string>
			{
				{
					"cost",
					costText
				}
			};
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowCloseCourseManagementWithEdits(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CloseCourseManagementWithEdits");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("UI/Popups/Popup2Button/Cancel");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/CloseCourseManagementCancel");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			// Same cost formatting and placeholder as in ShowCancelEventEdits.
			string costText = UiDataBindingsPlayerMessages.Instance.UnsavedChangesCost.ToString("N0");
			messagePopup2ButtonDefinition.button1SuffixParams = new Dictionary<string, string>
			{
				{
					"cost",
					costText
				}
			};
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowCancelTraining(StaffInstance staff, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CancelTrainingBody");
			// The staff member's profile is added to the definition, and the back button is
			// allowed.
			messagePopup2ButtonDefinition.AddProfile(staff);
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmCancel");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public Message ShowCancelResearchProject(ResearchProject project, ResearchProjectDefinition projectDefinition, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CancelResearchProjectBody");
			messagePopup2ButtonDefinition.AddResearch(project, projectDefinition);
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmCancel");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
			// Returns the built message whether or not Push queued it.
			return message;
		}

		public void ShowRejectResearchProject(ResearchProject project, ResearchProjectDefinition projectDefinition, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			// Unlike the cancel variant, this one isn't centered and returns nothing.
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/RejectResearchProjectBody");
			messagePopup2ButtonDefinition.AddResearch(project, projectDefinition);
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/RejectResearchProjectConfirm");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public Message ShowCancelMarketingCampaign(MarketingCampaign campaign, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CancelMarketingCampaignBody");
			messagePopup2ButtonDefinition.AddCampaign(campaign);
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmCancel");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
			// Returns the built message whether or not Push queued it.
			return message;
		}

		public void ShowYearStartMessage(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/YearStart/Title");
			messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/YearStart/Body");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Okay_CAPS");
			// Pauses the game and is pushed first, so it comes ahead of queued messages once the
			// current one closes.
			messagePopup2ButtonDefinition.doPauseGame = true;
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.isCentered = true;
			messagePopup2ButtonDefinition.customizeWidgetCallback = delegate (MessagePopupUI widget)
			{
				// Sets the first button text when the widget is built, using the literal "OKAY"
				// when localisation isn't loaded yet.
				widget.SetButtonText(0, LocalisationSystem.IsLocLoaded ? messagePopup2ButtonDefinition.button1text.GetLocalisedString() : "OKAY");
			};
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			PushFirst(message);
		}

		public void ShowCancelRoom(bool renovation, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			// renovation picks the header and confirm text; the cancel button, default choice and
			// back-button settings are shared.
			if (renovation)
			{
				messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CancelRenovationBody");
				messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmCancelRenovation");
			}
			else
			{
				messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CancelRoomBuildingBody");
				messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmCancel");
			}
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowSellRoom(RoomInstance roomInstance, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/SellRoomBody");
			messagePopup2ButtonDefinition.AddRoom(roomInstance);
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmSell");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			messagePopup2ButtonDefinition.isCentered = true;
			// Room details come from AddRoom, and the tip text goes in middleButtonText.
			messagePopup2ButtonDefinition.middleButtonText = new LocalisedString("UI/Popups/Popup2Button/SellRoomTip");
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowSellBuilding(RoomInstance roomInstance, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			// persist and InEvent are set on the definition; the level and loading transitions
			// check an InEvent flag on the message when choosing between cloning and closing.
			messagePopup2ButtonDefinition.persist = true;
			messagePopup2ButtonDefinition.InEvent = true;
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/SellBuildingBody");
			messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/SellBuildingBodySub");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmSell");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			messagePopup2ButtonDefinition.isCentered = true;
			messagePopup2ButtonDefinition.middleSubtext = new LocalisedString("UI/Popups/Popup2Button/SellWarning");
			// The follow-up passes the choice on to response, ignores its return value and answers
			// true. Pop can make it current when this message closes.
			messagePopup2ButtonDefinition.SetPopup2Definition(new MessagePopup2ButtonDefinition(delegate (int choice)
			{
				response(choice);
				return true;
			}));
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowSellBuildingConfirmation(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			// Same flags and layout as ShowSellBuilding, but without a follow-up definition.
			messagePopup2ButtonDefinition.persist = true;
			messagePopup2ButtonDefinition.InEvent = true;
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/SellBuildingBodyConfirmation");
			messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/SellBuildingBodySubConfirmation");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/ConfirmSellFinal");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			messagePopup2ButtonDefinition.allowBackButton = true;
			messagePopup2ButtonDefinition.isCentered = true;
			messagePopup2ButtonDefinition.middleSubtext = new LocalisedString("UI/Popups/Popup2Button/SellWarning");
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowOverwriteSaveSlot(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/OverwriteSaveHeader");
			messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/OverwriteSaveBody");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/OverwriteSave");
			messagePopup2ButtonDefinition.middleSubtext = new LocalisedString("UI/Popups/Popup2Button/OverwriteSaveBodySub");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowDeleteSaveSlot(Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/DeleteSaveHeader");
			messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/DeleteSaveBody");
			messagePopup2ButtonDefinition.button1text = new LocalisedString("Global/Cancel_CAPS");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/DeleteSaveConfirm");
			messagePopup2ButtonDefinition.middleSubtext = new LocalisedString("UI/Popups/Popup2Button/DeleteSaveBodySub");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowCorruptSandboxSave(int slot, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/CorruptSandboxSaveHeader");
			// The slot number fills the "slot" placeholder; for example, slot 2 becomes "2".
			messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/CorruptSandboxSaveBody", new Dictionary<string, string> { { "slot", slot.ToString() } });
			messagePopup2ButtonDefinition.button1text = new LocalisedString("UI/Popups/Popup2Button/ExitToMenu");
			messagePopup2ButtonDefinition.button2text = new LocalisedString("UI/Popups/Popup2Button/DeleteSaveConfirm");
			messagePopup2ButtonDefinition.middleSubtext = new LocalisedString("UI/Popups/Popup2Button/CorruptSandboxSaveBodySub");
			messagePopup2ButtonDefinition.SetDefaultChoice(0);
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void ShowKudoshUnlockMessage(string name, int kudosh, Func<int, bool> response)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.persist = false;
			messagePopup2ButtonDefinition.headerText = new LocalisedString("UI/Popups/Popup2Button/KudoshUnlockTitle");
			// A kudosh of 0 uses the text without an amount. For example, 150 uses the other key,
			// with "name" set and "kudosh" set to "150". The back button is off and no default
			// choice is set.
			if (kudosh == 0)
			{
				messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/KudoshUnlock", new Dictionary<string, string> { { "name", name } });
			}
			else
			{
				messagePopup2ButtonDefinition.bodyText = new LocalisedString("UI/Popups/Popup2Button/KudoshUnlockAdded", new Dictionary<string, string>
				{
					{
						"name",
						name
					},
					{
						"kudosh",
						kudosh.ToString()
					}
				});
			}
			messagePopup2ButtonDefinition.button1text = new LocalisedString("UI/Popups/Popup2Button/LetsTryIt");
			messagePopup2ButtonDefinition.allowBackButton = false;
			messagePopup2ButtonDefinition.isCentered = true;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		// Quit
		public void SendMessageQuitToDeskTop(string title, string text, LocalisedString button1text, LocalisedString button2text, LocalisedString button3text, int defaultChoice, Func<int, bool> response, bool pauseOverride = false)
		{
			// The three quit variants build the same MessagePopupQuitDefinition and differ only by
			// name; SetDuringLoading handles quit definitions apart from two-button ones when
			// calling EnableSafeArea.
			MessagePopupQuitDefinition quitWithButtonsDefinition = new MessagePopupQuitDefinition(response);
			quitWithButtonsDefinition.headerText = title;
			quitWithButtonsDefinition.bodyText = text;
			quitWithButtonsDefinition.button1text = button1text;
			quitWithButtonsDefinition.button2text = button2text;
			quitWithButtonsDefinition.button3text = button3text;
			quitWithButtonsDefinition.SetDefaultChoice(defaultChoice);
			quitWithButtonsDefinition.pauseOverride = pauseOverride;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(quitWithButtonsDefinition);
			Push(message);
		}

		public void SendMessageQuitToMenu(string title, string text, LocalisedString button1text, LocalisedString button2text, LocalisedString button3text, int defaultChoice, Func<int, bool> response, bool pauseOverride = false)
		{
			MessagePopupQuitDefinition quitWithButtonsDefinition = new MessagePopupQuitDefinition(response);
			quitWithButtonsDefinition.headerText = title;
			quitWithButtonsDefinition.bodyText = text;
			quitWithButtonsDefinition.button1text = button1text;
			quitWithButtonsDefinition.button2text = button2text;
			quitWithButtonsDefinition.button3text = button3text;
			quitWithButtonsDefinition.SetDefaultChoice(defaultChoice);
			quitWithButtonsDefinition.pauseOverride = pauseOverride;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(quitWithButtonsDefinition);
			Push(message);
		}

		public void SendMessageQuitToMap(string title, string text, LocalisedString button1text, LocalisedString button2text, LocalisedString button3text, int defaultChoice, Func<int, bool> response, bool pauseOverride = false)
		{
			MessagePopupQuitDefinition quitWithButtonsDefinition = new MessagePopupQuitDefinition(response);
			quitWithButtonsDefinition.headerText = title;
			quitWithButtonsDefinition.bodyText = text;
			quitWithButtonsDefinition.button1text = button1text;
			quitWithButtonsDefinition.button2text = button2text;
			quitWithButtonsDefinition.button3text = button3text;
			quitWithButtonsDefinition.SetDefaultChoice(defaultChoice);
			quitWithButtonsDefinition.pauseOverride = pauseOverride;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(quitWithButtonsDefinition);
			Push(message);
		}

		public void SendMessageWithDefinition(string title, string text, LocalisedString button1text, LocalisedString button2text, LocalisedString button3text, int defaultChoice, Func<int, bool> response, MessagePopup2ButtonDefinition generalDef, bool pauseOverride = false)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = title;
			messagePopup2ButtonDefinition.bodyText = text;
			messagePopup2ButtonDefinition.button1text = button1text;
			messagePopup2ButtonDefinition.button2text = button2text;
			messagePopup2ButtonDefinition.button3text = button3text;
			messagePopup2ButtonDefinition.SetDefaultChoice(defaultChoice);
			messagePopup2ButtonDefinition.pauseOverride = pauseOverride;
			// Only popUpType is taken from generalDef; every other field comes from the arguments.
			messagePopup2ButtonDefinition.popUpType = generalDef.popUpType;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}

		public void SendMessageWithDefinition(string title, string text, LocalisedString button1text, LocalisedString button2text, LocalisedString button3text, int defaultChoice, Func<int, bool> response, MessagePopupDefinition generalDef, bool pauseOverride = false)
		{
			MessagePopup2ButtonDefinition messagePopup2ButtonDefinition = new MessagePopup2ButtonDefinition(response);
			messagePopup2ButtonDefinition.headerText = title;
			messagePopup2ButtonDefinition.bodyText = text;
			messagePopup2ButtonDefinition.button1text = button1text;
			messagePopup2ButtonDefinition.button2text = button2text;
			messagePopup2ButtonDefinition.button3text = button3text;
			messagePopup2ButtonDefinition.SetDefaultChoice(defaultChoice);
			messagePopup2ButtonDefinition.pauseOverride = pauseOverride;
			// Same as the overload above, but takes a general MessagePopupDefinition.
			messagePopup2ButtonDefinition.popUpType = generalDef.popUpType;
			MessagePopup message = new MessagePopup();
			message.SetDefinition(messagePopup2ButtonDefinition);
			Push(message);
		}
	}
}

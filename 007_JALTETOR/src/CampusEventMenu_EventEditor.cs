/*
 * Drives the campus event editing panel. It reads the selected event's name, room, cost, duration,
 * rewards and course requirements from the parent CampusEventMenu, and writes the player's room,
 * duration and name choices back to it. Setup wires the timeline and the UI listeners, then calls
 * Refresh, and Cleanup undoes both and releases the two addressable icons. A room selector list is
 * fed from a sorted list built in RefreshSelectableRoomData: highlighting a room only previews it,
 * while clicking or confirming commits it to the parent through SelectRoom, which then re-runs
 * RefreshVisuals. UpdateInput takes the caller's focus by reference, updates focus colours and a
 * small prompt state machine, and handles cancel. DetectChanges compares the parent's current
 * values with stored initial values so StopEditing can ask before discarding edits while
 * scheduling.
 */
using System;
using System.Collections.Generic;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Localisation;
using BELLENO.Core.Addressables;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Rewired;

namespace JALTETOR
{
    /// <summary>
    /// The IScrollViewContentDataProvider members near the end expose _data and the room prefab to
    /// the selector list, and OnItemCreated hooks the events of each created SelectableRoomView.
    /// </summary>
    public class CampusEventMenu_EventEditor : MonoBehaviour, IScrollViewContentDataProvider
    {
        /// <summary>
        /// Used both as the trigger set in OnCloseRoomSelect and as the state hash Update compares
        /// with the animator's current state. The close sequence only finishes if the trigger and
        /// the animator state are both named "Close".
        /// </summary>
        private static readonly int CloseParam     = Animator.StringToHash("Close");
        /// <summary>
        /// Trigger used only by ForceCloseRoomSelector. Update watches only for the Close state, so
        /// it does not compare against this hash.
        /// </summary>
        private static readonly int ForceHideParam = Animator.StringToHash("ForceHide");
        
        /// <summary>
        /// Room shown as previewed in the selector. It can differ from the parent's committed
        /// CurrentRoom until SelectRoom runs.
        /// </summary>
        public RoomInstance PreviewedRoom => _previewedRoom;
        
        /// <summary>
        /// States for HandleInputPrompts. None is the state from which each highlight state is
        /// entered, and a highlight state drops back to None when focus leaves its element.
        /// </summary>
        public enum EPromptState
        {
            None = 0,
            HighlightRoomSelector,
            InsideRoomSelector,
            HighlightAnnualRepeat,
            HighlightBookEvent,
            HighlightTimeline,
            HighlightEventBody,
            SelectedEventBody,
            HighlightEventTimeChanger,
            SelectedEventTimeChanger,
        }

        /// <summary>
        /// Refresh fills its text from the parent's CurrentOverrideName, and ending an edit writes
        /// the text to the parent's CurrentNameOverride through OnEventRenamed.
        /// </summary>
        [SerializeField] private TMP_InputField _eventNameInputField;
        /// <summary>
        /// Shows the event definition's localised default name, which is visible while the input
        /// text is empty.
        /// </summary>
        [SerializeField] private TMP_Text _placeholderText;
        [SerializeField] private Image _eventTypeIcon;

        /// <summary>
        /// RefreshVisuals tints this with one of the two colours below, depending on whether the
        /// player holds at least the room base cost.
        /// </summary>
        [Header("Costs")] [SerializeField] private Image _costBackground;
        [SerializeField] private Color _costBackgroundAffordColour;
        [SerializeField] private Color _costBackgroundCantAffordColour;
        [SerializeField] private TMP_Text _textCost;
        [SerializeField] private TMP_Text _textDuration;
        /// <summary>
        /// The "{0}" in this string is replaced with the duration when the duration is not 1.
        /// </summary>
        [SerializeField] private LocalisedString _localisedDurationFormat;

        /// <summary>
        /// Widget i shows course i of the parent's CurrentCampusEventCourses, and widgets past the
        /// course count are hidden.
        /// </summary>
        [Header("Rewards")] [SerializeField] private WidgetCourseRequirement[] _requiredItems;
        /// <summary>
        /// Widget i shows reward i of the parent's CurrentRewardEvent, and widgets past the reward
        /// count are hidden.
        /// </summary>
        [SerializeField] private WidgetTextWithIcon[] _rewardEffects;
        [SerializeField] private GameObject _cashRewardObjectChallenge;
        [SerializeField] private GameObject _kudoshRewardObjectChallenge;
        [SerializeField] private TMP_Text _textCashRewardChallenge;
        [SerializeField] private TMP_Text _textKudoshRewardChallenge;

        /// <summary>
        /// Shows the current room's screenshot texture, and is hidden when the room has none.
        /// </summary>
        [Header("Room Info")] [SerializeField] private RawImage _selectedRoomRawImage;
        [SerializeField] private Image _selectedRoomIcon;
        [SerializeField] private TMP_Text _selectedRoomName;

        /// <summary>
        /// UpdateInput checks whether this root is active in the hierarchy to tell whether the
        /// selector is showing when the pointer is pressed.
        /// </summary>
        [Header("Room Selector")] [SerializeField]
        private GameObject _selectRoomMenuRoot;

        /// <summary>
        /// Receives the Close and ForceHide triggers, and its layer 0 state is polled in Update.
        /// </summary>
        [SerializeField] private Animator _selectRoomRootAnimator;
        [SerializeField] private ScrollViewContent _scrollViewContent;
        [SerializeField] private SelectableRoomView _selectableRoomPrefab;

        [Header("Timeline")] [SerializeField] private CampusEventMenu_Timeline _timeline;
        [SerializeField] private CampusEventMenu_TimelineDuration _timelineDuration;

        [Header("Interactables")] [SerializeField]
        private GameObject _backButtonHolder;

        [SerializeField] private UIButton _closeEditButton;
        [SerializeField] private UIButton _startEventButton;
        [SerializeField] private Toggle _toggleRepeat;
        [SerializeField] private UINavigationFocus _toggleFocus;
        [SerializeField] private TMP_Text _toggleRepeatText;
        [SerializeField] private TooltipSpawner _toggleRepeatTooltipSpawner;
        [SerializeField] private TooltipSpawner _toggleRepeatCheckboxTooltipSpawner;
        [SerializeField] private LocalisedString _toggleRepeatEnabledLocString;
        [SerializeField] private LocalisedString _toggleRepeatDisabledLocString;
        [SerializeField] private Color _canRepeatTextColour;
        [SerializeField] private Color _cannotRepeatTextColour;
        [SerializeField] private UIButton _roomSelectorButton;
        [SerializeField] private UIButton _closeRoomSelectorButton;
        [SerializeField] private UIButton _confirmRoomSelectionButton;
        [SerializeField] private UIButton _eventNameEdit;
        /// <summary>
        /// DetectChanges runs whenever this holder acquires focus, as well as when the repeat
        /// toggle changes.
        /// </summary>
        [SerializeField] private UINavigationFocus _timelineHolder;
        [SerializeField] private Transform _rootErrorMessage;
        [SerializeField] private TMP_Text _textErrorMessage;

        [Header("Prompts")]
        [SerializeField] protected HubMenuInputPrompt.PromptData _bookEventPrompt;
        [SerializeField] protected HubMenuInputPrompt.PromptData _renameEventPrompt;
        [SerializeField] protected HubMenuInputPrompt.PromptData _changeRoomSelectionPrompt;
        [SerializeField] protected HubMenuInputPrompt.PromptData _toggleAnnualRepeatPrompt;
        [SerializeField] protected HubMenuInputPrompt.PromptData _selectNewRoomPrompt;


        /// <summary>
        /// Holds the event state being edited. The editor reads and writes it throughout, so Setup
        /// must assign it before any other method runs.
        /// </summary>
        private CampusEventMenu      _parentHub;
        /// <summary>
        /// Guard that makes SetupListeners and ClearListeners safe to call twice in a row.
        /// </summary>
        private bool                 _listenersSetup;
        /// <summary>
        /// Focus that UpdateInput last marked as Focused, so it can be reset to Normal when focus
        /// moves on.
        /// </summary>
        private UINavigationFocus    _previousFocus;
        /// <summary>
        /// Saved by OnOpenRoomSelect and restored by OnHideRoomSelectComplete. PreviewRoom clears
        /// it, so after a room pick focus is not pulled back to the old element.
        /// </summary>
        private UINavigationFocus    _focusBeforeCursorHide;

        private bool _focusingTimeline;
        /// <summary>
        /// True from OnOpenRoomSelect until OnHideRoomSelectComplete. While it is set, UI_Cancel
        /// does not close the editor, and HandleInputPrompts only watches for focus leaving the
        /// selector.
        /// </summary>
        private bool _focusingRoomSelector;

        private RoomInstance _previewedRoom;
        /// <summary>
        /// List view of the room currently previewed, which is not yet committed to the parent.
        /// </summary>
        private SelectableRoomView _selectedRoom;
        /// <summary>
        /// Built fresh by RefreshSelectableRoomData and served by index to the scroll view.
        /// </summary>
        private List<SelectableRoomItemData> _data;
        /// <summary>
        /// Set by Refresh. UpdateInput skips the whole frame while this is set and UI_Submit was
        /// released that frame, and clears it on the first frame that passes.
        /// </summary>
        private bool _ignoreInputForAFrame;
        /// <summary>
        /// Reset to true on each RefreshVisuals, and set to false only for the Never and Deferred
        /// repeat options. When false, focusing the toggle shows no repeat prompt.
        /// </summary>
        private bool _eventCanBeRepeated;
        private EPromptState _currentPromptState;

        // Base State Settings - This is used to detect changes that warrant prompting the player if they exit early
        private RoomInstance _initialRoom;
        /// <summary>
        /// The stored initial values here are compared with the parent's current values in
        /// DetectChanges.
        /// </summary>
        private int          _initialPeriod;
        private int          _initialDuration;
        private string       _initialNameOverride;
        private ECampusEventRepeatOption _initialRepeatSetting;

        /// <summary>
        /// Result of the last DetectChanges call, read by StopEditing to decide whether to show the
        /// discard popup.
        /// </summary>
        private bool _eventSettingsHaveBeenAltered;
        private bool _eventHasBeenStarted;
        /// <summary>
        /// Set on the first pointer press in UpdateInput. Until then, HandleInputPrompts treats the
        /// event body as highlighted.
        /// </summary>
        private bool _editorFocused;
        
        // Icon Sprites
        private SpriteAsyncOperationHandle _selectedRoomIconOperationHandle;
        /// <summary>
        /// Handles for the two addressable sprites. Cleanup releases both of them.
        /// </summary>
        private SpriteAsyncOperationHandle _eventTypeIconOperationHandle;

        /// <summary>
        /// Must run before the editor is used. Listeners are added before Refresh, so the toggle
        /// changes that RefreshVisuals makes already reach OnRepeatToggled and DetectChanges.
        /// </summary>
        public void Setup(CampusEventMenu parentHub)
        {
            this._parentHub = parentHub;
            
            // Set up the timeline
            this._timeline.Setup(parentHub);
            // Duration edits made on the timeline reach the parent's CurrentDuration through
            // OnTimelineDurationChanged and UpdateTimelineDuration.
            this._timeline.OnDurationChanged += this.OnTimelineDurationChanged;
            
            this.SetupListeners();
            
            // Refresh event info
            this.Refresh();
        }

        /// <summary>
        /// Reverses Setup: it unsubscribes from the timeline, removes the listeners and releases
        /// both addressable icon handles.
        /// </summary>
        public void Cleanup()
        {
            // Clean up the timeline
            this._timeline.Cleanup();
            this._timeline.OnDurationChanged -= this.OnTimelineDurationChanged;

            this.ClearListeners();
            
            // Release the addressables
            this._selectedRoomIcon.ReleaseAddressableSpriteAsset(ref this._selectedRoomIconOperationHandle);
            this._eventTypeIcon.ReleaseAddressableSpriteAsset(ref this._eventTypeIconOperationHandle, false);
        }

        /// <summary>
        /// Subscribes every button, input, toggle and focus callback once, and the guard flag
        /// prevents double subscription.
        /// </summary>
        private void SetupListeners()
        {
            if (this._listenersSetup)
                return;
            
            this._closeEditButton.onClick.AddListener(this.StopEditingAndCloseMenu);
            this._roomSelectorButton.onClick.AddListener(this.OnOpenRoomSelect);
            this._closeRoomSelectorButton.onClick.AddListener(this.OnCloseRoomSelect);
            this._confirmRoomSelectionButton.onClick.AddListener(this.SelectRoom);
            this._startEventButton.onClick.AddListener(this.OnStartEvent);
            
            this._eventNameInputField.onEndEdit.AddListener(this.OnEventRenamed);
            this._eventNameEdit.onClick.AddListener(this.StartEventRename);

            // Screenshot requests from these five buttons all forward to the parent's LockLocation
            // through LockLocation.
            this._closeEditButton.OnNextFrameScreenshotRequested += LockLocation;
            this._roomSelectorButton.OnNextFrameScreenshotRequested += LockLocation;
            this._closeRoomSelectorButton.OnNextFrameScreenshotRequested += LockLocation;
            this._confirmRoomSelectionButton.OnNextFrameScreenshotRequested += LockLocation;
            this._startEventButton.OnNextFrameScreenshotRequested += LockLocation;

            this._toggleRepeat.onValueChanged.AddListener(this.OnRepeatToggled);
            this._timelineHolder.onAcquireFocus += DetectChanges;
            
            this._listenersSetup = true;
        }

        /// <summary>
        /// Mirror of SetupListeners. It has to remove the same delegates, so both lists must change
        /// together.
        /// </summary>
        private void ClearListeners()
        {
            if (!this._listenersSetup)
                return;
            
            this._closeEditButton.onClick.RemoveListener(this.StopEditingAndCloseMenu);
            this._roomSelectorButton.onClick.RemoveListener(this.OnOpenRoomSelect);
            this._closeRoomSelectorButton.onClick.RemoveListener(this.OnCloseRoomSelect);
            this._confirmRoomSelectionButton.onClick.RemoveListener(this.SelectRoom);
            this._startEventButton.onClick.RemoveListener(this.OnStartEvent);
            
            this._eventNameInputField.onEndEdit.RemoveListener(this.OnEventRenamed);
            this._eventNameEdit.onClick.RemoveListener(this.StartEventRename);

            this._closeEditButton.OnNextFrameScreenshotRequested -= LockLocation;
            this._roomSelectorButton.OnNextFrameScreenshotRequested -= LockLocation;
            this._closeRoomSelectorButton.OnNextFrameScreenshotRequested -= LockLocation;
            this._confirmRoomSelectionButton.OnNextFrameScreenshotRequested -= LockLocation;
            this._startEventButton.OnNextFrameScreenshotRequested -= LockLocation;

            this._toggleRepeat.onValueChanged.RemoveListener(this.OnRepeatToggled);
            this._timelineHolder.onAcquireFocus -= DetectChanges;
            
            this._listenersSetup = false;
        }

        /// <summary>
        /// Writes the duration to the parent first, because UpdateDurationString reads it back from
        /// there. For example, a duration of 3 gives the format string with "{0}" replaced by "3".
        /// </summary>
        public void UpdateTimelineDuration(int duration)
        {
            this._parentHub.CurrentDuration = duration;
            this.UpdateDurationString();
        }

        /// <summary>
        /// Rebuilds the whole panel from the parent's SelectedEventDef, and does nothing when no
        /// event is selected. Steps run in this order: name text, room list data, timeline,
        /// duration range, visuals, then the first room highlight.
        /// </summary>
        public void Refresh()
        {
            var eventDefinition = this._parentHub.SelectedEventDef;
            if (eventDefinition == null)
                return;

            // Refresh general info
            BELLENODebug.Log($"TextEventName: {this._eventNameInputField.text}, DefaultEventName: {eventDefinition.Name.GetLocalisedString()}, StateOverride: {this._parentHub.CurrentOverrideName}, NameOverride: {this._parentHub.CurrentNameOverride}");

            // Arms UpdateInput's one-frame guard, so a UI_Submit release in the frame after a
            // refresh is not processed as a press.
            this._ignoreInputForAFrame = true;
            this._eventNameInputField.text = this._parentHub.CurrentOverrideName;
            this._placeholderText.text = eventDefinition.Name.GetLocalisedString();

            // The room list is rebuilt before the visuals, so the scroll view's data matches the
            // parent's current rooms.
            this.RefreshSelectableRoomData();

            // Initialise timeline
            this._timeline.Initialise(eventDefinition, eventDefinition.SupportedEventTimes, this._parentHub.CurrentPeriod, this._parentHub.CurrentDuration);

            // This first range uses the timeline total for both bounds. RefreshVisuals later calls
            // DetectDurationRestriction again with 0 and the course count, and that is the last
            // call made during Refresh.
            var totalTime = this._timeline.GetEventTotalTime();
            this._timelineDuration.DetectDurationRestriction(totalTime, totalTime);

            // Refresh visuals
            this.RefreshVisuals();

            // Set the default highlighted room
            this.SelectFirstRoomItem();
        }

        /// <summary>
        /// Hides the selector through the ForceHide trigger instead of Close, and takes a fresh
        /// timeline screenshot instead of destroying the existing one as OnCloseRoomSelect does.
        /// </summary>
        public void ForceCloseRoomSelector()
        {
            this._confirmRoomSelectionButton.gameObject.SetActive(false);
            this._selectRoomRootAnimator.SetTrigger(ForceHideParam);

            this._timeline.TakeScreenshotOfTimeline();
        }

        /// <summary>
        /// Reads the parent's CurrentRoom without a null check, so a room must already be set
        /// whenever this runs.
        /// </summary>
        private void RefreshVisuals()
        {
            var eventDefinition = this._parentHub.SelectedEventDef;
            if (eventDefinition == null)
                return;
            
            // Refresh Room
            this._selectedRoomIcon.SetAsSpriteAssetReference(this._parentHub.CurrentRoom.RoomIconAsset, ref this._selectedRoomIconOperationHandle);
            this._selectedRoomName.text = this._parentHub.CurrentRoom.LocalisedRoomName.GetLocalisedString();

            // When the room has no screenshot, a warning is logged and the image is hidden, so no
            // stale texture from a previous room stays on screen.
            if (this._parentHub.CurrentRoom.ScreenshotTexture != null)
            {
                this._selectedRoomRawImage.texture = this._parentHub.CurrentRoom.ScreenshotTexture;
                this._selectedRoomRawImage.gameObject.SetActive(true);
            }
            else
            {
                BELLENODebug.LogWarning($"Attempted to set the screenshot texture on Room {this._parentHub.CurrentRoom.RoomName}, but the Screenshot texture is not available.");
                this._selectedRoomRawImage.gameObject.SetActive(false);
            }

            // Refresh Event type Icon
            this._eventTypeIcon.SetAsSpriteAssetReference(eventDefinition.EventTypeDefinition.EventTypeIconAssetReference, ref this._eventTypeIconOperationHandle);
            
            // Refresh Event Challenge Rewards
            this.PopulateChallengeRewards();
            
            
            // Get player student data
            var studentData = GameManager.Instance.GetStudentData();
            var inventoryManager = GameInventoryManager.Instance;

            var eventAttendance = studentData.CampusEventAttendances;
            // The event counts as started when the student's CampusEventAttendances already has an
            // entry with this event ID. In that case the name, rename, start, room selector and
            // repeat controls all become non-interactable.
            var attendanceIndex = eventAttendance.FindIndex(a => a.EventID == eventDefinition.ID);
            var eventNotStarted = attendanceIndex < 0;
            
            // Rewards and CTA
            this.PopulateEventRewards();
            
            // Selection
            this._eventNameInputField.interactable = eventNotStarted;
            this._eventNameEdit.interactable = eventNotStarted;
            this._startEventButton.interactable = eventNotStarted;
            this._roomSelectorButton.interactable = eventNotStarted;
            this._toggleRepeat.interactable = eventNotStarted;
            // Reset here on each refresh. Only the Never and Deferred cases further down turn it
            // off.
            this._eventCanBeRepeated = true;

            if (eventNotStarted)
            {
                // Links the start and room selector buttons to each other for navigation, which is
                // only done while they are still interactable.
                this._startEventButton.UpdateAllNavigations(this._roomSelectorButton, UINavigatableElement.EState.Naviguable, new Vector3Int(1, -1, 0));
                this._roomSelectorButton.UpdateNavigation(UINavigation.EDirection.Up, this._startEventButton, UINavigatableElement.EState.Naviguable);
                
                // Down from confirm leads to the close button before the event starts and to the
                // timeline holder after it has started.
                this._confirmRoomSelectionButton.UpdateNavigation(UINavigation.EDirection.Down, this._closeRoomSelectorButton, UINavigatableElement.EState.Naviguable);
                this._eventNameEdit.interactable = true;
                
                // The cost colour comes from the colour table for the event's currency, with the
                // current colour passed as the default.
                this._textCost.color = eventDefinition.Currency == ECampusEventCurrency.EventCoin 
                    ? BELLENOColours.GetOrDefault(this._textCost.color, EColourType.EVENT_COIN) 
                    : BELLENOColours.GetOrDefault(this._textCost.color, EColourType.CRAFTING_MATERIAL);
            }
            else
            {
                // For a started event the name field is set again from the parent's override name.
                this._eventNameInputField.text = this._parentHub.CurrentOverrideName;
                this._confirmRoomSelectionButton.UpdateNavigation(UINavigation.EDirection.Down, this._timelineHolder, UINavigatableElement.EState.Naviguable);
            }
            
            // Cost - This must be done after the event hase been started, as the game manager wont know about the event until it begins
            if (eventDefinition.Currency == ECampusEventCurrency.EventCoin)
            {
                this._costBackground.color = this._parentHub.CurrentUserCurrency >= this._parentHub.CurrentRoomBaseCost ? this._costBackgroundAffordColour : this._costBackgroundCantAffordColour;   
            }
            else
            {
                this._costBackground.color = inventoryManager.GetCurrentCraftingMaterialCount() >= this._parentHub.CurrentRoomBaseCost ? this._costBackgroundAffordColour : this._costBackgroundCantAffordColour;   
            }
            
            this._textCost.text = this._parentHub.CurrentRoomBaseCost.ToString();
            
            // Duration
            this.UpdateDurationString();
            
            // New Event / Repeat - Check if this is the first time the event has been booked before
            bool isFirstTimeBookingEvent = studentData.IsFirstTimeBookingEvent(eventDefinition.ID);
            
            this._toggleRepeat.transform.parent.gameObject.SetActive(!isFirstTimeBookingEvent);
            
            // new events do not have a tooltip, all others should call detect changes as they currently might
            if(isFirstTimeBookingEvent)
            {
                this._toggleRepeatText.text = this._toggleRepeatEnabledLocString.GetLocalisedString();
                this.DetectChanges();
            }
            else
            {
                // A Unity Toggle raises onValueChanged only when isOn actually changes. The calls
                // below therefore reach OnRepeatToggled only if the new value differs from the
                // toggle's current state.
                switch (eventDefinition.RepeatOption)
                {
                    case ECampusEventRepeatOption.Always:
                        this._toggleRepeatTooltipSpawner.SetTooltipText(this._toggleRepeatEnabledLocString.GetLocalisedString());
                        this._toggleRepeat.isOn = true; // This will call detect changes
                        break;
                    case ECampusEventRepeatOption.Never:
                        this._toggleRepeatTooltipSpawner.SetTooltipText(this._toggleRepeatDisabledLocString.GetLocalisedString());
                        this._toggleRepeat.isOn = false; // This will call detect changes
                        this._eventCanBeRepeated = false;
                        break;
                    case ECampusEventRepeatOption.Deferred:
                        this._toggleRepeatTooltipSpawner.SetTooltipText(this._toggleRepeatDisabledLocString.GetLocalisedString());
                        // Deferred takes its value from the parent's CurrentRepeat rather than
                        // forcing on or off.
                        this._toggleRepeat.isOn = this._parentHub.CurrentRepeat; // This will call detect changes
                        this._eventCanBeRepeated = false;
                        break;
                }   
            }
            
            // Add new tooltip handler upon the course requirements
            var courses = this._parentHub.CurrentCampusEventCourses;
            // For example, with 3 widgets and 2 courses, widgets 0 and 1 show data and widget 2 is
            // hidden. A null course array hides all of them.
            for (var i = 0; i < this._requiredItems.Length; i++)
            {
                if (courses != null && i < courses.Length)
                {
                    this._requiredItems[i].SetData(courses[i], this._parentHub.CurrentBaseRepeatCount, this._parentHub.CurrentRepeatCost);
                    this._requiredItems[i].gameObject.SetActive(true);
                }
                else
                {
                    this._requiredItems[i].gameObject.SetActive(false);
                }
            }

            // Other modifiers
            //Range restriction = range limit min 0 and max total number of subjects allowed
            this._timelineDuration.DetectDurationRestriction(0, courses != null ? courses.Length : 0);
            this._timelineDuration.StartCurrentPeriodSelected(0);
            
            // Error text
            UpdateErrorMessage();
        }

        /// <summary>
        /// Reads index 1 before index 0, so CurrentChallengeRequirements must hold at least two
        /// entries. Index 1's rewards are used when it is completed, and index 0's rewards
        /// otherwise.
        /// </summary>
        private void PopulateChallengeRewards()
        {
            String cashChallenegeRewardText, kudoshChallengeRewardText;
            var challengedRequirements = this._parentHub.CurrentChallengeRequirements; 
            if (challengedRequirements[1].IsCompleted)
            {
                // The label is "x" followed by the reward value. For example, a CashReward of 250
                // gives "x250".
                cashChallenegeRewardText = "x" + challengedRequirements[1].Reward.CashReward;
                kudoshChallengeRewardText = "x" + challengedRequirements[1].Reward.KudoshReward;

            }
            else if (challengedRequirements[0].IsCompleted)
            {
                cashChallenegeRewardText = "x" + challengedRequirements[0].Reward.CashReward;
                kudoshChallengeRewardText = "x" + challengedRequirements[0].Reward.KudoshReward;
            }
            else
            {
                cashChallenegeRewardText = "x" + challengedRequirements[0].Reward.CashReward;
                kudoshChallengeRewardText = "x" + challengedRequirements[0].Reward.KudoshReward;
            }

            if (!string.IsNullOrEmpty(cashChallenegeRewardText))
            {
                // Word wrapping is turned off so the short multiplier label stays on one line.
                this._textCashRewardChallenge.enableWordWrapping = false;
                this._textCashRewardChallenge.text = cashChallenegeRewardText;
                this._cashRewardObjectChallenge.SetActive(true);
            }

            if (!string.IsNullOrEmpty(kudoshChallengeRewardText))
            {
                this._textKudoshRewardChallenge.enableWordWrapping = false;
                this._textKudoshRewardChallenge.text = kudoshChallengeRewardText;
                this._kudoshRewardObjectChallenge.SetActive(true);
            }
        }

        /// <summary>
        /// Each reward widget gets the matching reward's RewardGFXSimpleData. A null reward event
        /// or a null reward array hides all of the widgets.
        /// </summary>
        private void PopulateEventRewards()
        {
            var rewardEvent = this._parentHub.CurrentRewardEvent;
            for (var i = 0; i < this._rewardEffects.Length; i++)
            {
                if (rewardEvent != null && rewardEvent.CampusEventRewards != null && i < rewardEvent.CampusEventRewards.Length)
                {
                    this._rewardEffects[i].WidgetData = rewardEvent.CampusEventRewards[i].RewardGFXSimpleData;
                    this._rewardEffects[i].gameObject.SetActive(true);
                }
                else
                {
                    this._rewardEffects[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Rebuilds _data from the parent's CurrentCampusEventRooms each time it is called. Each
        /// item receives the parent's current selected room, the repeat flag and this editor.
        /// </summary>
        private void RefreshSelectableRoomData()
        {            
            this._data = new List<SelectableRoomItemData>();

            var allRooms = this._parentHub.CurrentCampusEventRooms;
            var roomCount = allRooms.Length;

            // The room with this ID is added before the others, and the loop below skips its index
            // so it is not added twice.
            var planningRoomIndex = Array.FindIndex(allRooms, r => r.RoomID == "TimetableCampusBooking");
            if (planningRoomIndex >= 0)
            {
                var roomData = new SelectableRoomItemData(allRooms[planningRoomIndex], this._parentHub.CurrentSelectedRoom, this._parentHub.CurrentRepeat, this);
                this._data.Add(roomData);
            }

            for (var i = 0; i < roomCount; ++i)
            {
                if (i == planningRoomIndex)
                    continue;
                
                var roomData = new SelectableRoomItemData(allRooms[i], this._parentHub.CurrentSelectedRoom, this._parentHub.CurrentRepeat, this);
                this._data.Add(roomData);
            }
            
            // The final order comes from this sort. The key is the slot's SlotID, falling back to
            // the slot object's name when SlotID is empty, and rooms with no slot use an empty
            // key. Keys are compared ordinally, for example "A2" before "B1". List.Sort does not
            // keep insertion order among equal keys.
            this._data.Sort((room1, room2) => {
                var firstSlotId = string.Empty;
                var firstRoomSlot = room1.Room.AllowedEventSlot;
                if( firstRoomSlot != null)
                    firstSlotId = string.IsNullOrEmpty(firstRoomSlot.SlotID) ? firstRoomSlot.name : firstRoomSlot.SlotID;
                
                var secondSlotId = string.Empty;
                var secondRoomSlot = room2.Room.AllowedEventSlot;
                if( secondRoomSlot != null)
                    secondSlotId = string.IsNullOrEmpty(secondRoomSlot.SlotID) ? secondRoomSlot.name : secondRoomSlot.SlotID;
                
                return string.Compare(firstSlotId, secondSlotId, StringComparison.Ordinal);
            });
        }

        /// <summary>
        /// Polls layer 0 of the selector animator. OnHideRoomSelectComplete runs on every frame the
        /// animator stays in the Close state, not just once, so that method must tolerate repeated
        /// calls.
        /// </summary>
        private void Update()
        {
            // Need to detect if close is triggered on the animator
            if (this._selectRoomRootAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == CloseParam)
            {
                this.OnHideRoomSelectComplete();
            }
        }

        /// <summary>
        /// Takes the caller's focus by reference and may replace it: with the room selector button
        /// on the Windows player, or with the confirm button on a pointer press while the selector
        /// is open.
        /// </summary>
        public void UpdateInput(ref UINavigationFocus currentFocus)
        {
            // This is a little hack to stop our controller selection using the A or B buttons as `Submit` and `Cancel`
            // This must happen a frame after the room select menu is closed. 
            if (this._ignoreInputForAFrame && ReInput.mapping.JustReleasedThisFrame("CampusEditor", "UI_Submit"))
            {
                return;
            }
            
            this._ignoreInputForAFrame = false;
            
            // Editor specific handling - Steam should be calling GetInputFocused
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                // On the Windows player, a null focus while the menu is active falls back to the
                // room selector button.
                if(currentFocus == null && this._parentHub.IsMenuActive)
                    currentFocus = this._roomSelectorButton;
            }

            // Handle focus udpates by setting prompt state - Skip this when closed, or when closing.
            if (this._parentHub.IsMenuActive && !this._closeEditButton.UIState.HasFlag(UINavigatableElement.EState.Hidden))
            {
                this.HandleInputPrompts(currentFocus);   
            }
            
            // Cancel on player 0 closes the editor only while the room selector is not open.
            if (!this._focusingRoomSelector && ReInput.players.GetPlayer(0).GetButtonDown("UI_Cancel"))
            {
                this.StopEditingAndCloseMenu();
            }
            
            if (InputUtils.IsPointerDownThisFrame())
            {
                // With the selector closed, a pointer press forces the room selector button to
                // look focused and resets the previous focus and the start button to Normal.
                if (!this._selectRoomMenuRoot.activeInHierarchy)
                {
                    this._roomSelectorButton.UIState = UINavigatableElement.EState.Focused;
                    if (this._previousFocus != null)
                    {
                        this._previousFocus.UIState = UINavigatableElement.EState.Normal;
                    }
                    this._startEventButton.UIState = UINavigatableElement.EState.Normal;
                }
                else
                {
                    currentFocus = this._confirmRoomSelectionButton;
                }
                
                this._editorFocused = true;
            }

            // Cleanup previous focus before current focus so the colours do not clash when switching between focuses
            if (this._previousFocus == null || currentFocus != this._previousFocus)
            {
                if (this._previousFocus != null)
                {
                    this._previousFocus.UIState = UINavigatableElement.EState.Normal;
                }

                if (currentFocus != null)
                {
                    currentFocus.UIState = UINavigatableElement.EState.Focused;
                }

                this._previousFocus = currentFocus;
            }
        }

        /// <summary>
        /// While the selector is open, focus on anything other than the close button, the confirm
        /// button or the previewed room's view closes the selector. This requires _previewedRoom to
        /// be set at that point.
        /// </summary>
        private void HandleInputPrompts(UINavigationFocus currentFocus)
        {
            // Room Select menu is open - Handle focus on highlight room selector and close
            if(this._focusingRoomSelector)
            {
                if (currentFocus != this._closeRoomSelectorButton
                    && currentFocus != this._confirmRoomSelectionButton
                    && currentFocus != this._previewedRoom.RoomView.GetComponent<UINavigationFocus>())
                {
                    this.OnCloseRoomSelect();
                }
            }
            else
            {
                // Each highlight state only drops back to None when focus leaves its element, and
                // the next call picks the new state. For example, moving from the start button to
                // the room selector takes two calls: HighlightBookEvent, then None, then
                // HighlightRoomSelector.
                switch (this._currentPromptState)
                {
                    case EPromptState.None:
                        if (currentFocus == this._roomSelectorButton)
                        {
                            this._parentHub.PlayerInputPrompts.SetPromptData(this._changeRoomSelectionPrompt);
                            this._currentPromptState = EPromptState.HighlightRoomSelector;
                        }
                        else if (currentFocus == this._startEventButton)
                        {
                            this._parentHub.PlayerInputPrompts.SetPromptData(this._bookEventPrompt);
                            this._currentPromptState = EPromptState.HighlightBookEvent;
                        }
                        else if (this._toggleFocus != null && currentFocus == this._toggleFocus.gameObject.GetComponent<UINavigationFocus>())
                        {
                            if (this._eventCanBeRepeated)
                            {
                                this._parentHub.PlayerInputPrompts.SetPromptData(this._toggleAnnualRepeatPrompt);
                                this._currentPromptState = EPromptState.HighlightAnnualRepeat;
                            }
                            else
                            {
                                this._currentPromptState = EPromptState.None;
                            }
                        }
                        else if (currentFocus == this._timelineHolder)
                        {
                            
                            if(this._currentPromptState != EPromptState.HighlightTimeline)
                            {
                                // Timeline focus sets an empty PromptData in place of the previous
                                // prompt.
                                this._parentHub.PlayerInputPrompts.SetPromptData(new HubMenuInputPrompt.PromptData());
                                this._currentPromptState = EPromptState.HighlightTimeline;   
                            }
                        }
                        // Highlight event information and timeline subject icon (might be worth making a seperate state for both)
                        else if (currentFocus == this._eventNameEdit || !this._editorFocused)
                        {
                            this._currentPromptState = EPromptState.HighlightEventBody;
                        }
                        break;
                    case EPromptState.HighlightRoomSelector:
                        if (currentFocus != this._roomSelectorButton)
                        {
                            this._currentPromptState = EPromptState.None;
                        }
                        break;
                    case EPromptState.InsideRoomSelector:
                        break;
                    case EPromptState.HighlightAnnualRepeat:
                        if (this._toggleFocus == null || currentFocus != this._toggleFocus.gameObject.GetComponent<UINavigationFocus>())
                        {
                            this._currentPromptState = EPromptState.None;
                        }
                        break;
                    case EPromptState.HighlightBookEvent:
                        if (currentFocus != this._startEventButton)
                        {
                            this._currentPromptState = EPromptState.None;
                        }
                        break;
                    case EPromptState.HighlightTimeline:
                        if (currentFocus != this._timelineHolder)
                        {
                            this._currentPromptState = EPromptState.None;
                        }   
                        break;
                    // While the editor is focused, focus leaving the name edit button moves to
                    // SelectedEventBody and shows the rename prompt. SelectedEventBody moves back,
                    // with an empty prompt, when focus returns to that button or the editor is not
                    // focused.
                    case EPromptState.HighlightEventBody:
                        if (!this._editorFocused)
                        {
                            this._currentPromptState = EPromptState.None;
                        }
                        else if (currentFocus != this._eventNameEdit)
                        {
                            this._currentPromptState = EPromptState.SelectedEventBody;
                            this._parentHub.PlayerInputPrompts.SetPromptData(this._renameEventPrompt);
                        }
                        break;
                    case EPromptState.SelectedEventBody:
                        if (currentFocus == this._eventNameEdit || !this._editorFocused)
                        {
                            this._currentPromptState = EPromptState.HighlightEventBody;
                            this._parentHub.PlayerInputPrompts.SetPromptData(new HubMenuInputPrompt.PromptData());
                        }
                        break;
                    case EPromptState.HighlightEventTimeChanger:
                        break;
                    case EPromptState.SelectedEventTimeChanger:
                        break;
                }
            }
        }

        /// <summary>
        /// The period argument is not used here. Only the duration is forwarded.
        /// </summary>
        private void OnTimelineDurationChanged(int period, int duration)
        {
            this.UpdateTimelineDuration(duration);
        }

        public void SetTimelineEvent(CampusEventDefinition selectedEvent)
        {
            this._timeline.UpdateSelectedEvent(selectedEvent);
        }

        /// <summary>
        /// A room error takes priority over a course creation error, and only one message is shown
        /// at a time.
        /// </summary>
        private void UpdateErrorMessage()
        {
            if (this._parentHub.CommittedWithoutRoom)
            {
                this._textErrorMessage.text = this._parentHub.CommittedWithoutRoomErrorMessage.GetLocalisedString();
                this._rootErrorMessage.gameObject.SetActive(true);
            }
            else if (this._parentHub.FailedToCreateStudentCourse)
            {
                this._textErrorMessage.text = this._parentHub.FailedToCreateStudentCourseErrorMessage.GetLocalisedString();
                this._rootErrorMessage.gameObject.SetActive(true);
            }
            else
            {
                this._rootErrorMessage.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Hands focus to the timeline holder and timeline, refreshes its subjects and hides the
        /// back button holder.
        /// </summary>
        public void TakeFocus()
        {
            this._timelineHolder.TemporaryTake();
            this._timeline.Select();
            this._timeline.UpdateSubjects();
            this._backButtonHolder.SetActive(false);     
        }

        public void StopEditingAndCloseMenu()
        {
            this.StopEditing(this.ReturnToEventSelection);            
        }
        
        /// <summary>
        /// The location lock is released before any popup, so it stays released even if the player
        /// keeps editing. The popup appears only for altered settings in Scheduling mode, and the
        /// callback runs only for response 1.
        /// </summary>
        private void StopEditing(Action callback)
        {
            this._parentHub.StopLocationLock();

            if (this._eventSettingsHaveBeenAltered && this._parentHub.Mode == CampusEventMenu.EMode.Scheduling)
            {
                PopupMessage popup = PopupMessage.CreatePopupMessage(PopupMessage.NoYesLocGroup, "DiscardSlotChanges", true);
                popup.SetBodyString(this._parentHub.LocGroup, "PopupConfirm_DiscardChanges_Body");

                popup.AddButtonCallback((int response) =>
                {
                    if (response == 1)
                    {
                        callback();
                    }

                    return true;
                });
            }
            else
            {
                callback();
            }
        }

        /// <summary>
        /// Switches the parent back to its Overview mode.
        /// </summary>
        private void ReturnToEventSelection()
        {
            this._parentHub.ShowMode(CampusEventMenu.EMode.Overview);
        }

        /// <summary>
        /// Starts the event on the parent with the Success screen action.
        /// </summary>
        private void OnStartEvent()
        {
            this._parentHub.StartEvent(CampusEventResultsView.EScreenAction.Success);
        }

        /// <summary>
        /// Opens the selector by showing its two buttons and hiding the three main buttons. Hiding
        /// the close edit button is also what pauses prompt handling in UpdateInput. The current
        /// focus is saved for restoring after the selector closes.
        /// </summary>
        private void OnOpenRoomSelect()
        {
            this._timeline.TakeScreenshotOfTimeline();
            
            this._focusingRoomSelector = true;
            this._confirmRoomSelectionButton.gameObject.SetActive(true);
            this._closeRoomSelectorButton.gameObject.SetActive(true);

            this._closeEditButton.UIState = UINavigatableElement.EState.Hidden;
            this._roomSelectorButton.UIState = UINavigatableElement.EState.Hidden;
            this._startEventButton.UIState = UINavigatableElement.EState.Hidden;

            this._focusBeforeCursorHide = this._previousFocus;
        }
        
        /// <summary>
        /// Only begins the close. The button states and the focus restore happen in
        /// OnHideRoomSelectComplete once Update sees the Close animator state.
        /// </summary>
        private void OnCloseRoomSelect()
        {
            this._timeline.DestroyScreenshotOfTimeline();
            this._confirmRoomSelectionButton.gameObject.SetActive(false);
            this._selectRoomRootAnimator.SetTrigger(CloseParam);
        }

        /// <summary>
        /// Restores the main buttons, clears the selector flag and re-focuses the saved element.
        /// The saved element is cleared after use, so repeated calls from Update restore focus only
        /// once.
        /// </summary>
        public void OnHideRoomSelectComplete()
        {
            this._closeEditButton.UIState = UINavigatableElement.EState.Naviguable;
            this._startEventButton.UIState = UINavigatableElement.EState.Naviguable;
            this._roomSelectorButton.UIState = UINavigatableElement.EState.Normal;

            this._focusingRoomSelector = false;
            this._closeRoomSelectorButton.gameObject.SetActive(false);

            if (this._focusBeforeCursorHide != null)
            {
                this._focusBeforeCursorHide.SetFocus();
                this._focusBeforeCursorHide = null;
            }
        }

        /// <summary>
        /// Marks the room selector button as focused and makes the selector root's
        /// UINavigationFocus the background navigation focus.
        /// </summary>
        public void OnShowRoomSelectComplete()
        {
            this._roomSelectorButton.UIState = UINavigatableElement.EState.Focused;
            UINavigationManager.Instance.BackgroundNavigationFocus = this._selectRoomMenuRoot.GetComponent<UINavigationFocus>();
        }

        /// <summary>
        /// A duration of 1 uses the "1_Class" entry from the loaded campus events group, or the raw
        /// key when that group is not loaded. Any other value fills "{0}", for example 4 gives the
        /// format with "4".
        /// </summary>
        private void UpdateDurationString()
        {
            // Refresh Periods
            if (this._parentHub.CurrentDuration == 1)
            {
                var locGroup = LocalisationManager.GetLoadedGroup(Constants.LocGroups.MENUS_CAMPUS_EVENTS_LOC_GROUP);
                this._textDuration.text = locGroup != null ? locGroup.GetLocalisedString("1_Class") : "1_Class";
            }
            else
            {
                this._textDuration.text = this._localisedDurationFormat.GetLocalisedString().Replace("{0}", this._parentHub.CurrentDuration.ToString());
            }
        }

        /// <summary>
        /// These provider methods assume Refresh has already built _data. GetItemData does not
        /// check the index.
        /// </summary>
        public int GetItemDataCount()
        {
            return this._data.Count;
        }

        public ScrollViewItem GetItemPrefab()
        {
            return this._selectableRoomPrefab; 
        }

        public ScrollViewItem.IData GetItemData(int index)
        {
            return this._data[index];
        }

        /// <summary>
        /// Items that are not SelectableRoomView are ignored. The first item created while nothing
        /// is selected is committed at once through OnClickRoom, which also starts closing the
        /// selector.
        /// </summary>
        public void OnItemCreated(ScrollViewItem scrollViewItem)
        {
            var listItem = scrollViewItem as SelectableRoomView;
            if (listItem == null)
            {
                return;
            }

            listItem.OnSelected += () => this.OnClickRoom(listItem);
            listItem.OnHighlighted += () => this.OnHighlightRoom(listItem);

            if (this._selectedRoom == null)
            {
                this.OnClickRoom(listItem);
            } 
        }

        /// <summary>
        /// Acts only when the first child of the list is an AllowedEventSlotViewItem: it selects
        /// that child and scrolls to it immediately.
        /// </summary>
        private void SelectFirstRoomItem()
        {
            if (this._scrollViewContent.GetChild(0) is AllowedEventSlotViewItem eventSlotListItem)
            {
                eventSlotListItem.Select();
                this._scrollViewContent.ScrollTo(eventSlotListItem, true);
            }
        }

        /// <summary>
        /// Preview comes first because SelectRoom commits whatever _selectedRoom holds. The
        /// selector is then closed.
        /// </summary>
        private void OnClickRoom(SelectableRoomView listItem)
        {
            this.PreviewRoom(listItem);
            this.SelectRoom();
            this.OnCloseRoomSelect();
        }

        /// <summary>
        /// Hover only previews. Destroyed or missing items and rooms already marked selected are
        /// ignored.
        /// </summary>
        private void OnHighlightRoom(SelectableRoomView listItem)
        {
            if (!listItem)
                return;

            if (listItem.RoomSelected)
                return;

            this.PreviewRoom(listItem);
        }

        /// <summary>
        /// Moves the RoomSelected flag from the old list view and old room view to the new ones.
        /// The saved focus is dropped so that closing the selector does not jump back to it.
        /// </summary>
        private void PreviewRoom(SelectableRoomView listItem)
        {
            this._focusBeforeCursorHide = null;
            
            // Unselect Previous View - Do not take focus on the selected one! This is only meant to be 'in preview' state
            if (this._selectedRoom != null)
            {
                this._selectedRoom.RoomSelected = false;
            }

            // Preview New View - 90% alpha
            this._selectedRoom = listItem;
            this._selectedRoom.RoomSelected = true;
            
            // Unpreview previous Room Visuals. - Do not take focus! This is only meant to previewable state
            if (this._previewedRoom != null)
            {
                this._previewedRoom.RoomView.RoomSelected = false;
            }
                        
            this._previewedRoom = this._selectedRoom.CurrentRoomView;
            this._previewedRoom.RoomView.RoomSelected = true;
        }

        /// <summary>
        /// Commits the previewed room to the parent as both CurrentSelectedRoom and CurrentRoom,
        /// moving the RoomSelected flags from the old values. It then refreshes the visuals and
        /// passes the room to the parent's EventView. Nothing happens when no room has been
        /// previewed.
        /// </summary>
        private void SelectRoom()
        {
            if (this._selectedRoom == null)
                return;
            
            // Unselect Previous View - Do not take focus on the selected one! This is only meant to be 'in preview' state
            if (this._parentHub.CurrentSelectedRoom != null)
            {
                this._parentHub.CurrentSelectedRoom.RoomSelected = false;            
            }

            // Preview New View - 90% alpha
            this._parentHub.CurrentSelectedRoom = this._selectedRoom.CurrentRoomView;            
            this._parentHub.CurrentSelectedRoom.RoomSelected = true;

            // Unpreview previous Room Visuals. - Do not take focus! This is only meant to previewable state
            if (this._parentHub.CurrentRoom != null)
            {
                this._parentHub.CurrentRoom.RoomView.RoomSelected = false;
            }
            
            this._parentHub.CurrentRoom = this._selectedRoom.CurrentRoomView;
            this._parentHub.CurrentRoom.RoomView.RoomSelected = true;
            
            this.RefreshVisuals();
            
            this._parentHub.EventView.SetCurrentSelectedRoom(this._selectedRoom.CurrentRoomView);
        }
        
        /// <summary>
        /// When a room is selected, the course widgets are given fresh data from the parent before
        /// DetectChanges runs.
        /// </summary>
        private void OnRepeatToggled(bool repeat)
        {
            if (this._parentHub.CurrentSelectedRoom != null)
            {
                var courses = this._parentHub.CurrentCampusEventCourses;
                for (var i = 0; i < this._requiredItems.Length; i++)
                {
                    if (courses != null && i < courses.Length)
                    {
                        this._requiredItems[i].SetData(courses[i], this._parentHub.CurrentBaseRepeatCount, this._parentHub.CurrentRepeatCost);
                    }
                }
            }
            this.DetectChanges();
        }

        /// <summary>
        /// The room is compared by reference and the name by string value. For example, an initial
        /// period of 2 against a current period of 3 marks the settings as altered.
        /// </summary>
        private void DetectChanges()
        {
            this._eventSettingsHaveBeenAltered = this._initialRoom != this._parentHub.CurrentRoom
                                               || this._initialPeriod != this._parentHub.CurrentPeriod
                                               || this._initialDuration != this._parentHub.CurrentDuration
                                               || this._initialNameOverride != this._parentHub.CurrentNameOverride;
        }
        
        /// <summary>
        /// Activates the name input and selects it, so typing starts immediately.
        /// </summary>
        private void StartEventRename()
        {
            this._eventNameInputField.ActivateInputField();
            this._eventNameInputField.Select();
        }
        
        /// <summary>
        /// Runs when editing ends and stores the typed text on the parent's CurrentNameOverride.
        /// </summary>
        private void OnEventRenamed(string eventName)
        {
            this._parentHub.CurrentNameOverride = eventName;
        }

        /// <summary>
        /// Relies on the guard in ClearListeners, so a second Cleanup call skips removing the
        /// listeners.
        /// </summary>
        private void OnDestroy()
        {
            // The Unity Engine destroys us when ordinary teardown would do it in the wrong sequence, which results in
            // exceptions being thrown trying to unregister things that weren't registered in the first place, since
            // Cleanup already got called when we returned to the campus view.
            //
            // So, trap the Destroy method and call cleanup if it hasn't already happened.
            if (this._parentHub != null)
            {
                this.Cleanup();
            }
        }

        /// <summary>
        /// Forwards the lock flag to the parent. It is subscribed to the screenshot requests of the
        /// five buttons in SetupListeners.
        /// </summary>
        public void LockLocation(bool locked)
        {
            this._parentHub.LockLocation(locked);
        }
    }
}

using UnityEngine;
using JALTETOR.UI;
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Displayed in a separate layer to other menus. Player selects choice which sends the message back to the invoker.
    /// Can be pass through or modal, and can send responses through either Open() or Send()
    /// </summary>
    public class MessagePopup : Message
    {
        public MessagePopupUI UIInstance;

        /// <summary>
        /// A hard cast, so it throws if defn holds something other than a MessagePopupDefinition.
        /// </summary>
        public MessagePopupDefinition Definition => (MessagePopupDefinition)base.defn;

        /// <summary>
        /// Read from the async prefab settings, even when DialogPrefab is the one actually used.
        /// </summary>
        public MenuBackgroundUI.EStyle BackgroundStyle => Definition.AysncDialogPrefab.BackgroundStyle;

        /// <summary>
        /// Sends the message to the popup manager to wait for a player response.
        /// </summary>
        public override void Send()
        {
            PlayerPopupManager.Send(this);
        }
        /// <summary>
        /// Used when you DON'T want to send this message to the popup manager.
        /// </summary>
        public override void SendScripted()
        {
            PlayerPopupManager.SendScripted(this);
        }
        /// <summary>
        /// Hands the choice to the base Message handling and returns its result unchanged.
        /// </summary>
        public override bool OnChoice(int choice)
        {
            var responseResult = base.OnChoice(choice);

            return responseResult;
        }

        public override void Open(Transform canvasTransform = null)
        {
            // Given the popup definition, create the popup, and a choice will be made in the UI
            MessagePopupUI messagePopupPanel = instance_handler.PopupUI;
            messagePopupPanel.Show(this, canvasTransform);
        }

        /// <summary>
        /// Runtime handle for the async-loaded dialog, kept out of serialization so it never ends
        /// up saved with the message.
        /// </summary>
        [NonSerialized]
        public AsyncMenuHandle MessagePopupUIAysncHandle;

        /// <summary>
        /// Data handed to the pop-up menu that shows the message.
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Kept in the queue across a change between menus and level.
        /// </summary>
        public bool persist { get; set; }

        public bool InEvent => (defn as MessagePopup2ButtonDefinition)?.InEvent ?? false;

        public bool PersistDuringLoad => defn != null && defn.ShouldPersist;

        public bool IsComplete => CurrentStatus == Status.Closed;

        /// <summary>
        /// Takes the definition with its persist flag and response.
        /// </summary>
        public void SetDefinition(MessagePopupDefinition definition)
        {
            defn = definition;
            persist = definition.persist;
            response = definition.Response;
        }

        public bool HasResponse()
        {
            return response != null;
        }

        public void HandleResponse(int choice)
        {
            response(choice);
        }

        /// <summary>
        /// Called once the message is the one on screen: it is open and its UI is shown.
        /// </summary>
        public void PostShow()
        {
            CurrentStatus = Status.Open;
            if (UIInstance != null)
            {
                UIInstance.gameObject.SetActive(true);
                (defn as MessagePopup2ButtonDefinition)?.customizeWidgetCallback?.Invoke(UIInstance);
            }
        }

        public void Unshow()
        {
            if (UIInstance != null)
            {
                UIInstance.gameObject.SetActive(false);
            }
        }

        public void ForceHide()
        {
            Unshow();
            MarkAsClosed();
        }

        public void OnUpdate()
        {
        }

        private static MessagePopup _instance;

        /// <summary>
        /// The popup shared by the screens that show one definition at a time.
        /// </summary>
        public static MessagePopup Instance => _instance ??= new MessagePopup();

        /// <summary> Whether the popup is open. </summary>
        public bool Active => CurrentStatus == Status.Open;

        /// <summary> The definition shown, as it was before any override was cloned from it. </summary>
        public MessagePopupDefinition CurrentDefinition => (defn as MessagePopupDefinition)?.definition;

        /// <summary>
        /// Shows the definition, handing the data to the menu that shows it.
        /// </summary>
        public void Show(MessagePopupDefinition definition, object data)
        {
            SetDefinition(definition);
            Data = data;
            Send();
        }
    }
    /// <summary>
    /// Holds all the config for a displaying a MessagePopup, including background and dialog prefabs.
    /// Content must be filled in by the Message in CreateMessage()
    /// </summary>
    [System.Serializable]
    public class MessagePopupDefinition : MessageDefinition
    {
        /// <summary>
        /// Modal and PauseGame default to true, so a new definition blocks input and pauses the
        /// game unless it is configured otherwise.
        /// </summary>
        public bool Modal = true;
        public bool PauseGame = true;
        public string headerText;
        public string bodyText;
        public LocalisedString button1text;
        public LocalisedString button2text;
        public LocalisedString button3text;
        public int popupPriority;
        public int popUpType;
        public bool persist;
        public bool pauseOverride;

        /// <summary>
        /// Where the popup comes from, which buttons it offers and where it is placed.
        /// </summary>
        public Transform Source;
        public MessageTypes Type;
        public PopupAnchor Anchor;

        /// <summary>
        /// Called with the index of the button the player picked.
        /// </summary>
        [NonSerialized]
        public Func<int, bool> Response;

        public MessagePopupDefinition()
        {
        }

        public MessagePopupDefinition(Func<int, bool> response)
        {
            Response = response;
        }

        /// <summary>
        /// What a click on one of the popup's buttons does, by choice index: an override replaces
        /// the definition's response for that button.
        /// </summary>
        public class ChoiceButton
        {
            [NonSerialized]
            public Func<int, bool> overrideOnClicked;
        }

        public ChoiceButton[] choiceButtons = { new ChoiceButton(), new ChoiceButton(), new ChoiceButton() };

        [NonSerialized]
        private MessagePopupDefinition _clonedFrom;

        /// <summary> The definition this one was cloned from by CloneAndOverride; itself otherwise. </summary>
        public MessagePopupDefinition definition => _clonedFrom ?? this;

        /// <summary>
        /// A copy whose buttons can be overridden without changing this definition; a button with
        /// no override answers with this definition's response.
        /// </summary>
        public MessagePopupDefinition CloneAndOverride()
        {
            var clone = (MessagePopupDefinition)MemberwiseClone();
            clone._clonedFrom = definition;
            clone.choiceButtons = new ChoiceButton[choiceButtons.Length];
            for (int i = 0; i < choiceButtons.Length; i++)
            {
                clone.choiceButtons[i] = new ChoiceButton { overrideOnClicked = choiceButtons[i]?.overrideOnClicked };
            }
            var response = Response;
            clone.Response = choice =>
            {
                var button = choice >= 0 && choice < clone.choiceButtons.Length ? clone.choiceButtons[choice] : null;
                if (button?.overrideOnClicked != null)
                    return button.overrideOnClicked(choice);
                return response == null || response(choice);
            };
            return clone;
        }

        public void SetDefaultChoice(int choice)
        {
            DefaultChoice = choice;
        }

        /// <summary>
        /// A pop-up showing the message whose confirm choice runs the action; the pop-up closes on
        /// confirm only when closeOnConfirm is set.
        /// </summary>
        public static MessagePopupDefinition GetConfirmationPopupDefinition(string message, Action onConfirm, bool closeOnConfirm = true, bool disableAction = false)
        {
            return new MessagePopupDefinition(choice =>
            {
                onConfirm?.Invoke();
                return closeOnConfirm;
            })
            {
                bodyText = message
            };
        }
        public MessagePopupUI DialogPrefab = null;
        public AsyncMessagePopupUI AysncDialogPrefab = default;

        /// <summary>
        /// An all-zero GUID marks an unassigned Addressables reference, so any other value means
        /// the async prefab should be loaded instead of DialogPrefab.
        /// </summary>
        public bool UseAsyncDialogPrefab()
        {
            return !AysncDialogPrefab.DialogPrefabRef.AssetGUID.Equals("00000000000000000000000000000000");
        }

        [Serializable]
        public struct AsyncMessagePopupUI
        {
            public UnityEngine.AddressableAssets.AssetReferenceGameObject DialogPrefabRef;
            public MenuBackgroundUI.EStyle BackgroundStyle;
        }
    }
    /// <summary>
    /// A two button variant of Message Popup, used for confirm and cancel
    /// </summary>
    public class MessagePopup2Button : MessagePopup
    {
        private MessagePopup2ButtonDefinition Definition => (MessagePopup2ButtonDefinition)defn;

        private static MessagePopup2Button _instance2Button;

        /// <summary>
        /// The two-button popup shared by the screens that ask one question at a time.
        /// </summary>
        public static new MessagePopup2Button Instance => _instance2Button ??= new MessagePopup2Button();

        public override string ToString()
        {
            // Puts the definition title into log output so individual confirm prompts can be told
            // apart.
            return $"{nameof(MessagePopup2Button)}[{Definition.Title}]";
        }

        public override void Open(Transform canvasTransform = null)
        {
            // Given the popup definition, create the popup, and a choice will be made in the UI
            MessagePopupUI messagePopupPanel = instance_handler.PopupUI;
            messagePopupPanel.Show(this, canvasTransform);
        }
    }
    [Serializable]
    public class MessagePopup2ButtonDefinition : MessagePopupDefinition
    {
        public CharacterInstance Character = null;
        public string Description;
        public bool InEvent;
        public bool doPauseGame;
        public bool isCentered;
        public bool allowBackButton;
        public string middleButtonText;
        public LocalisedString middleSubtext;
        public Dictionary<string, string> button1SuffixParams;
        public StaffInstance Profile;
        public ResearchProject Research;
        public ResearchProjectDefinition ResearchDefinition;
        public MarketingCampaign Campaign;
        public RoomInstance Room;

        /// <summary>
        /// Shown in place of this message once it is closed.
        /// </summary>
        [NonSerialized]
        public MessagePopup popup2Definition;

        /// <summary>
        /// The message of the event that this one was opened from.
        /// </summary>
        [NonSerialized]
        public MessagePopup eventMainPopup;

        [NonSerialized]
        public Action<MessagePopupUI> customizeWidgetCallback;

        public MessagePopup2ButtonDefinition()
        {
        }

        public MessagePopup2ButtonDefinition(Func<int, bool> response)
            : base(response)
        {
        }

        public void SetPopup2Definition(MessagePopup2ButtonDefinition definition)
        {
            popup2Definition = new MessagePopup();
            popup2Definition.SetDefinition(definition);
        }

        public void AddImageProfile(CharacterInstance character)
        {
            Character = character;
        }

        public void AddProfile(StaffInstance staff)
        {
            Profile = staff;
            Character = staff;
        }

        public void AddResearch(ResearchProject project, ResearchProjectDefinition projectDefinition)
        {
            Research = project;
            ResearchDefinition = projectDefinition;
        }

        public void AddCampaign(MarketingCampaign campaign)
        {
            Campaign = campaign;
        }

        public void AddRoom(RoomInstance room)
        {
            Room = room;
        }

        /// <summary>
        /// Response receives the index of the button the player picked; returning true marks the
        /// choice as handled.
        /// </summary>
        public MessagePopup2Button CreateMessage(Func<int, bool> response = null)
        {
            return new MessagePopup2Button
            {
                defn = this,
                response = response,
            };
        }
    }
}

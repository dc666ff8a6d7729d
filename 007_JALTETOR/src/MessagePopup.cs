using UnityEngine;
using JALTETOR.UI;
using System;
using BELLENO.Core;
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

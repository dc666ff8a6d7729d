/*
 * Defines a popup that tells the player some unlockables are locked. The definition's
 * CreateMessage builds the message around the given configs, points it back at the definition and
 * attaches the optional response. The message's Open then hands itself to the popup panel, where
 * the player makes a choice.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public class MessageLockedUnlockableDefinition : MessagePopupDefinition
    {
        public LocalisedString Disclaimer;

        /// <summary>
        /// The response may be null, and the message keeps whatever is passed.
        /// </summary>
        public MessageLockedUnlockable CreateMessage(IEnumerable<UnlockableConfig> unlockables, Func<int, bool> response = null)
        {
            return new MessageLockedUnlockable(unlockables)
            {
                defn = this,
                response = response
            };
        }
    }

    public partial class MessageLockedUnlockable : MessagePopup
    {
        /// <summary>
        /// Held as the sequence passed in, without a copy, so a lazy query is run again each time
        /// it is read.
        /// </summary>
        private IEnumerable<UnlockableConfig> Unlockables { get; }

        public MessageLockedUnlockable(IEnumerable<UnlockableConfig> unlockables)
        {
            Unlockables = unlockables;
        }
        public MessageLockedUnlockableDefinition Definition => (MessageLockedUnlockableDefinition)defn;
        public override void Open(Transform canvasTransform = null)
        {
            // Given the popup definition, create the popup, and a choice will be made in the UI
            MessagePopupUI messagePopupPanel = instance_handler.PopupUI;
            messagePopupPanel.Show(this, canvasTransform);
        }
    }
}

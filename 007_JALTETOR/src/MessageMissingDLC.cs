/*
 * Builds a popup listing DLC the player is missing. The definition's CreateMessage wraps a list of
 * per-DLC entries in a MessageMissingDLC tied back to the definition, and Open shows it on the
 * popup panel, where a choice is made. Each entry pairs a DLC config with its index and a State,
 * and only State can be set from outside Data.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class MessageMissingDLCDefinition : MessagePopupDefinition
    {
        public LocalisedString Disclaimer;
        public MessageMissingDLC CreateMessage(List<MessageMissingDLC.Data> missingDLCs, Func<int, bool> response = null)
        {
            return new MessageMissingDLC(missingDLCs)
            {
                defn = this,
                response = response,
            };
        }
    }

    public partial class MessageMissingDLC : MessagePopup
    {
        /// <summary>
        /// The list passed in, kept by reference, so entries added or states changed by the caller
        /// show up here.
        /// </summary>
        private List<Data> _missingDLCs;

        public MessageMissingDLC(List<Data> missingDLCs)
        {
            _missingDLCs = missingDLCs;
        }
        public enum State
        {
            None,
            Licensed,
            Installing,
            Installed,
            Failed
        }

        public class Data : ScrollViewItem.IData
        {
            public IDLCConfig DLC { get; private set; }
            public State State { get; set; }
            public int Index { get; private set; }
        }

        public MessageMissingDLCDefinition Definition => (MessageMissingDLCDefinition)defn;

        public override string ToString()
        {
            // Prints nothing between the brackets, whatever the list holds.
            return $"{nameof(MessageMissingDLC)}[]";
        }

        public override void Open(Transform canvasTransform = null)
        {
            // Given the popup definition, create the popup, and a choice will be made in the UI
            MessagePopupUI messagePopupPanel = instance_handler.PopupUI;
            messagePopupPanel.Show(this, canvasTransform);
        }
    }
}

/*
 * Defines a save-error popup with a localised error message and an optional save result.
 * CreateMessage wraps it in a plain MessagePopup with the optional response.
 */
using System;
using JALTETOR;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public class MessageSaveErrorDefinition : MessagePopupDefinition
    {
        public LocalisedString ErrorMessage;
        public SaveResult? Result;

        public MessagePopup CreateMessage(Func<int, bool> response = null)
        {
            return new MessagePopup
            {
                defn = this,
                response = response,
            };
        }
    }
}

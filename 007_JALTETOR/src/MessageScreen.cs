using System;

namespace JALTETOR
{
    /// <summary>
    /// Shows a message with choices as a pop-up and cancels one still open.
    /// </summary>
    public class MessageScreen
    {
        /// <summary>
        /// Sends a pop-up with the text; response gets the chosen index. The title and description
        /// head the pop-up; the type and the last two arguments are not used by it.
        /// </summary>
        public Message ShowMessage(string text, Func<int, bool> response, MessageUI.EMessageType type, string title, string description, object icon, object data)
        {
            MessagePopup popup = new MessagePopup();
            popup.defn = new MessagePopupDefinition
            {
                headerText = title,
                bodyText = string.IsNullOrEmpty(description) ? text : text + "\n\n" + description
            };
            popup.response = response;
            popup.Send();
            return popup;
        }

        public void Cancel(Message message)
        {
            message?.Dismiss();
        }
    }
}

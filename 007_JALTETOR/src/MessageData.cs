using System;

namespace JALTETOR
{
    /// <summary>
    /// What a queued message shows: its localised text, the screen it is shown on and what runs when
    /// the player answers it.
    /// </summary>
    public class MessageData
    {
        public string LocKey { get; }
        public UIType Screen { get; private set; } = UIType.MessageQueue;
        public Action<MessageData> OnSelected { get; }

        public MessageData(string locKey, Action<MessageData> onSelected = null)
        {
            LocKey = locKey;
            OnSelected = onSelected;
        }

        public void SetScreen(UIType screen)
        {
            Screen = screen;
        }
    }
}

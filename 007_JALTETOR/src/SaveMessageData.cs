using System;

namespace JALTETOR
{
    /// <summary>
    /// A message that asks whether to save progress; _activity holds the option picked (or CANCEL).
    /// </summary>
    public class SaveMessageData : MessageData
    {
        public const int CANCEL = -1;
        public const int DISCARD_PROGRESS = 0;
        public const int SAVE_PROGRESS = 1;

        public int _activity = CANCEL;

        public SaveMessageData(string locKey, Action<MessageData> onSelected) : base(locKey, onSelected)
        {
        }
    }
}

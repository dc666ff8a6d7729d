using System;

namespace JALTETOR
{
    /// <summary>
    /// The prompt to save the game before leaving it.
    /// </summary>
    public class SaveGameMessageData : SaveMessageData
    {
        public SaveGameMessageData(string locKey, Action<MessageData> onSelected) : base(locKey, onSelected)
        {
        }
    }
}

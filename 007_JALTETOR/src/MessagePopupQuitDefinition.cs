using System;

namespace JALTETOR
{
    /// <summary>
    /// The definition of a pop-up that asks whether to quit (to the desktop, the menu or the map).
    /// </summary>
    [Serializable]
    public class MessagePopupQuitDefinition : MessagePopupDefinition
    {
        public MessagePopupQuitDefinition(Func<int, bool> response)
            : base(response)
        {
        }
    }
}

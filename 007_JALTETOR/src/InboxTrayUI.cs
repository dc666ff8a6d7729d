using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The tray of inbox message icons in the level HUD.
    /// </summary>
    public class InboxTrayUI : MonoBehaviour
    {
        public void OpenNextMessage(List<MessageInbox> messages)
        {
        }
    }
}

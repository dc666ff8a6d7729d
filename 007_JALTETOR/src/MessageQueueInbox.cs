using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Queue of messages shown in the inbox menu.
    /// </summary>
    public class MessageQueueInbox : MonoBehaviour
    {
    }
}

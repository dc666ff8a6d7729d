using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Queue of advisor messages shown on the metagame map.
    /// </summary>
    public class MessageQueueAdvisor : MonoBehaviour
    {
    }
}

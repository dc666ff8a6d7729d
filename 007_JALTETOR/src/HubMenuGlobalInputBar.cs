using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The hub menu's bar of global input prompts.
    /// </summary>
    public class HubMenuGlobalInputBar : MonoBehaviour
    {
    }
}

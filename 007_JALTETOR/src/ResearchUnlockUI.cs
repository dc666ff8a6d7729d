using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Popup that shows what a finished research project unlocks.
    /// </summary>
    public class ResearchUnlockUI : MonoBehaviour
    {
    }
}

using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Popup that shows an unlocked reward.
    /// </summary>
    public class RewardUnlockUI : MonoBehaviour
    {
    }
}

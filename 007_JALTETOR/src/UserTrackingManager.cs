using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Asks the player's consent to usage statistics; nothing is sent.
    /// </summary>
    public class UserTrackingManager : MonoBehaviour
    {
        public static UserTrackingManager Instance { get; private set; }

        public static EUserTrackingPopupType? RequestedPopup { get; private set; }

        public void Init()
        {
            Instance = this;
        }

        /// <summary>
        /// Requests the consent pop-up of the given kind.
        /// </summary>
        public static void UtPopup(EUserTrackingPopupType popupType)
        {
            RequestedPopup = popupType;
        }
    }
}

using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The campus camera's view; close to a room it may carry the room's own lighting.
    /// </summary>
    public class CampusCameraView : MonoBehaviour
    {
        public LightingEnvironmentConfigList CloseRoomLighting;

        /// <summary>
        /// The campus camera view in use, and the object its camera looks at.
        /// </summary>
        public static CampusCameraView ActiveCampusCameraAdaptor { get; set; }

        public GameObject LandingTarget;
    }
}

using UnityEngine;

namespace BELLENOWater
{
    /// <summary>
    /// The water of one level: its plane height and how far away it is still drawn.
    /// </summary>
    public class LevelWaterConfig : MonoBehaviour
    {
        public bool overrideCullingDistance;

        public float overrideCullingDistanceValue;

        public float waterPlaneHeight;
    }
}

// Stand-in for UnityEngine.Rendering.Universal.UniversalAdditionalCameraData, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    /// <summary>The render pipeline's settings of a camera; held, nothing is rendered.</summary>
    [DisallowMultipleComponent]
    [RequireComponent(typeof(Camera))]
    public class UniversalAdditionalCameraData : MonoBehaviour
    {
        public AntialiasingMode antialiasing { get; set; }

        public AntialiasingQuality antialiasingQuality { get; set; } = AntialiasingQuality.High;

        public bool renderShadows { get; set; } = true;

        private Transform _volumeTrigger;

        /// <summary>The transform that picks the volumes; the camera's own when none is set.</summary>
        public Transform volumeTrigger
        {
            get => _volumeTrigger != null ? _volumeTrigger : transform;
            set => _volumeTrigger = value;
        }
    }
}

using BELLENO.Core.Utils;
using UnityEngine.Rendering;

namespace BELLENO.Core.Rendering.Camera
{
    /// <summary>
    /// Base of the logic that drives the main camera in a game mode; the app holds the current one.
    /// </summary>
    public abstract class CameraLogic : MustCallDestroy
    {
        /// <summary>
        /// Sets the post-processing profile the camera renders with.
        /// </summary>
        public abstract void SetPostProcessingVolume(VolumeProfile profile);
    }
}

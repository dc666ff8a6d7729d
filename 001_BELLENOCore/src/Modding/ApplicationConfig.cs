using System;

namespace BELLENO.Core.Modding
{
    /// <summary>
    /// Application settings the scene's components read through SceneServices.
    /// </summary>
    [Serializable]
    public class ApplicationConfig
    {
        /// <summary>
        /// Whether meshes near the camera fade out.
        /// </summary>
        public bool UseFadeNear = true;
    }
}

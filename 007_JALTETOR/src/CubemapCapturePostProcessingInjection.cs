using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Sits on a post-processing volume and hands the captured reflection cubemaps to it through
    /// its shader parameter.
    /// </summary>
    public class CubemapCapturePostProcessingInjection : MonoBehaviour
    {
        public ObjectReferenceParameter ShaderParameter;
    }
}

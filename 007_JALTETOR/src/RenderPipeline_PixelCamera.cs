using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An inspector page's element that renders the inspected character through a pixel camera.
    /// </summary>
    public class RenderPipeline_PixelCamera : MonoBehaviour
    {
    }
}

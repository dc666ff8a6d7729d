using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    /// <summary>
    /// The renderer feature that blurs the scene behind translucent UI images.
    /// </summary>
    public class TranslucentImageBlurRenderFeature : ScriptableRendererFeature
    {
    }
}

// Stand-in for UnityEngine.Rendering.Universal.ScreenSpaceAmbientOcclusion, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    public class ScreenSpaceAmbientOcclusion : ScriptableRendererFeature
    {
    }
}

// Stand-in for UnityEngine.Rendering.Universal.UniversalAdditionalLightData, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    /// <summary>The render pipeline's settings of a light.</summary>
    [DisallowMultipleComponent]
    [RequireComponent(typeof(Light))]
    public class UniversalAdditionalLightData : MonoBehaviour
    {
        public Color lightColor { get; set; } = Color.white;
    }
}

// Stand-in for UnityEngine.Rendering.Universal.ScriptableRendererFeature, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    /// <summary>A pass the renderer runs while the feature is active.</summary>
    public abstract class ScriptableRendererFeature : ScriptableObject
    {
        private bool _active = true;

        public bool isActive => _active;

        public void SetActive(bool active) => _active = active;
    }
}

// Stand-in for UnityEngine.Rendering.Universal.AntialiasingQuality, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    public enum AntialiasingQuality
    {
        Low,
        Medium,
        High
    }
}

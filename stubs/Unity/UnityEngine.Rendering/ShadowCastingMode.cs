// Stand-in for the Unity engine's UnityEngine.Rendering.ShadowCastingMode, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off = 0,
        On = 1
    }
}

// Stand-in for the Unity engine's UnityEngine.AnimationCullingType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1
    }
}

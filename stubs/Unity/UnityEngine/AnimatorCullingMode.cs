// Stand-in for the Unity engine's UnityEngine.AnimatorCullingMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AnimatorCullingMode
    {
        AlwaysAnimate = 0,
        CullUpdateTransforms = 1,
        CullCompletely = 2
    }
}

// Stand-in for the Unity engine's UnityEngine.Rendering.BlendMode, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public enum BlendMode
    {
        Zero = 0,
        One = 1
    }
}

// Stand-in for the Unity engine's UnityEngine.Experimental.Rendering.GraphicsFormat, not the real one: only the members this project calls.
namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat
    {
        None = 0,
        R8G8B8A8_SRGB = 8
    }
}

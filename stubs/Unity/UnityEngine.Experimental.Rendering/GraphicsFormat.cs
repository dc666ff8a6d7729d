// Stand-in for the Unity engine's UnityEngine.Experimental.Rendering.GraphicsFormat, not the real one: only the members this project calls.
namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat
    {
        None = 0,
        R8_SRGB = 1,
        R8_UNorm = 5,
        R8G8B8A8_SRGB = 8,
        R8G8B8A8_UNorm = 12,
        R16G16B16A16_SFloat = 48,
        R32G32B32A32_SFloat = 52,
        B8G8R8A8_SRGB = 58,
        B8G8R8A8_UNorm = 62,
        RGBA_DXT1_SRGB = 96,
        RGBA_DXT1_UNorm = 97,
        RGBA_DXT5_SRGB = 100,
        RGBA_DXT5_UNorm = 101
    }
}

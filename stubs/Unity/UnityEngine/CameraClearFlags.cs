// Stand-in for the Unity engine's UnityEngine.CameraClearFlags, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }
}

// Stand-in for the Unity engine's UnityEngine.CameraType, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Flags]
    public enum CameraType
    {
        Game = 1,
        SceneView = 2,
        VR = 8,
        Reflection = 16
    }
}

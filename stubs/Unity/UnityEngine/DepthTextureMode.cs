// Stand-in for the Unity engine's UnityEngine.DepthTextureMode, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Flags]
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1,
        DepthNormals = 2,
        MotionVectors = 4
    }
}

// Stand-in for the Unity engine's UnityEngine.LightmapBakeType, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Flags]
    public enum LightmapBakeType
    {
        Realtime = 4
    }
}

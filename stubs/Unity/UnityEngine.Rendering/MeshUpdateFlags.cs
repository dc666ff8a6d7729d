// Stand-in for the Unity engine's UnityEngine.Rendering.MeshUpdateFlags, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Rendering
{
    [Flags]
    public enum MeshUpdateFlags
    {
        Default = 0
    }
}

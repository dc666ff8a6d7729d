// Stand-in for the Unity engine's UnityEngine.MaterialGlobalIlluminationFlags, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Flags]
    public enum MaterialGlobalIlluminationFlags
    {
        None = 0,
        EmissiveIsBlack = 4
    }
}

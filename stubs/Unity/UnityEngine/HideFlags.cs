// Stand-in for the Unity engine's UnityEngine.HideFlags, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        DontSave = 52,
        HideAndDontSave = 61
    }
}

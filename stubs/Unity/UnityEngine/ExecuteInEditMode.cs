// Stand-in for the Unity engine's UnityEngine.ExecuteInEditMode, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}

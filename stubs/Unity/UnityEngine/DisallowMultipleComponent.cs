// Stand-in for the Unity engine's UnityEngine.DisallowMultipleComponent, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DisallowMultipleComponent : Attribute
    {
    }
}

// Stand-in for the Unity engine's UnityEngine.Rendering.VolumeComponent, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Rendering
{
    /// <summary>One effect's settings within a VolumeProfile.</summary>
    [Serializable]
    public class VolumeComponent : ScriptableObject
    {
        public bool active = true;

        public virtual void SetAllOverridesTo(bool state)
        {
        }
    }
}

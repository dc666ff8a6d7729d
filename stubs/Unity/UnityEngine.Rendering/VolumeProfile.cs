// Stand-in for the Unity engine's UnityEngine.Rendering.VolumeProfile, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    /// <summary>A list of effect settings.</summary>
    public sealed class VolumeProfile : ScriptableObject
    {
        public List<VolumeComponent> components = new List<VolumeComponent>();

        /// <summary>
        /// There is no duplicate check here. Unity throws if the profile already has a T.
        /// </summary>
        public T Add<T>(bool overrides = false) where T : VolumeComponent
        {
            T component = CreateInstance<T>();
            component.SetAllOverridesTo(overrides);
            components.Add(component);
            return component;
        }

        public void Remove<T>() where T : VolumeComponent => components.RemoveAll(c => c is T);

        public bool Has<T>() where T : VolumeComponent => components.Exists(c => c is T);

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            foreach (VolumeComponent c in components)
            {
                if (c is T match)
                {
                    component = match;
                    return true;
                }
            }
            component = null;
            return false;
        }
    }
}

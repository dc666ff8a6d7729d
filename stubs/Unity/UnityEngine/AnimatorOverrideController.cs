// Stand-in for the Unity engine's UnityEngine.AnimatorOverrideController, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A controller that swaps some clips of another one.</summary>
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        private readonly Dictionary<AnimationClip, AnimationClip> m_Overrides = new Dictionary<AnimationClip, AnimationClip>();
        private RuntimeAnimatorController m_Controller;

        public AnimatorOverrideController()
        {
        }

        public AnimatorOverrideController(RuntimeAnimatorController controller)
        {
            runtimeAnimatorController = controller;
        }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => m_Controller;
            set
            {
                m_Controller = value;
                m_Clips = value != null ? value.animationClips : new AnimationClip[0];
                m_Parameters = value != null ? value.m_Parameters : new AnimatorControllerParameter[0];
            }
        }

        public AnimationClip this[string name]
        {
            get
            {
                foreach (AnimationClip clip in m_Clips)
                {
                    if (clip != null && clip.name == name) return this[clip];
                }
                return null;
            }
            set
            {
                foreach (AnimationClip clip in m_Clips)
                {
                    if (clip != null && clip.name == name) this[clip] = value;
                }
            }
        }

        public AnimationClip this[AnimationClip clip]
        {
            // With no override set, this stub gives null, unlike Unity, which gives the original
            // clip back.
            get => clip != null && m_Overrides.TryGetValue(clip, out AnimationClip over) ? over : null;
            set
            {
                if (clip == null) return;
                if (value == null) m_Overrides.Remove(clip);
                else m_Overrides[clip] = value;
            }
        }
    }
}

using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Two overrides are equal when state and original clip match; the override clip and debug name
    /// are ignored.
    /// </summary>
    public class AnimationOverride : IEquatable<AnimationOverride>
    {
        public int StateHash;                               // The hash of the state hash
        public AnimationClip OriginalClip;                  // The normal clip of the state
        public MotionDefClip OverrideClipDefinition;              // The override clip if the override is a clip
        public string DebugOverrideClipName;                // Name of override clip for debugging purpose
        public override bool Equals(object obj)
        {
            return obj is AnimationOverride other && Equals(other);
        }

        public bool Equals(AnimationOverride other)
        {
            // Throws if OriginalClip is null on this instance.
            return other != null && StateHash.Equals(other.StateHash) && OriginalClip.Equals(other.OriginalClip);
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals so equal overrides hash alike in sets and
            // dictionaries.
            return HashCode.Combine(StateHash, OriginalClip);
        }
    }
}

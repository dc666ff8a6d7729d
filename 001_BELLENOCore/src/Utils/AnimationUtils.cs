/*
 * Helpers for Animator: parameter lookup by name hash, a check of the current state's name, and
 * AnimParam, which stores a parameter's hash, type and boxed value and applies it to an animator
 * by type.
 */
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class AnimationUtils
    {
        public static bool HasParameter(this Animator animator, int paramID)
        {
            // Reads animator.parameters on each call. A caller checking several IDs can fetch the
            // array once and use the overload below.
            return animator.HasParameter(paramID, animator.parameters);
        }

        /// <summary>
        /// Scans linearly comparing nameHash, so paramID must be a name hash such as
        /// Animator.StringToHash gives, not an index.
        /// </summary>
        public static bool HasParameter(this Animator animator, int paramID, AnimatorControllerParameter[] allParams)
        {
            foreach (var p in allParams)
            {
                if (p.nameHash == paramID)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns whether the current state of the animator on the given layer has the given name.
        /// </summary>
        public static bool IsInState(this Animator animator, string stateName, int layer = 0)
        {
            // Only the current state is checked, so during a transition the state being blended
            // into does not match.
            var state = animator.GetCurrentAnimatorStateInfo(layer);
            return state.IsName(stateName);
        }
    }

    /// <summary>
    /// A captured animator parameter value that can be applied back to an animator.
    /// </summary>
    public class AnimParam
    {
        public int NameHash;
        public AnimatorControllerParameterType _type;
        /// <summary>
        /// Set unboxes this with a cast chosen by _type, so a boxed value of another type throws
        /// InvalidCastException.
        /// </summary>
        public object _data;

        public void Set(Animator animator)
        {
            switch (_type)
            {
                case AnimatorControllerParameterType.Bool:
                    animator.SetBool(NameHash, (bool)_data);
                    return;
                case AnimatorControllerParameterType.Float:
                    animator.SetFloat(NameHash, (float)_data);
                    return;
                case AnimatorControllerParameterType.Int:
                    animator.SetInteger(NameHash, (int)_data);
                    return;
                case AnimatorControllerParameterType.Trigger:
                    animator.ResetTrigger(NameHash);
                    return;
            }
        }
    }

    public struct LegacyAnimationSaveData : IAnimUnitySaveData
    {
        public LegacyAnimationSaveData(global::UnityEngine.Animation anim)
        {

        }

        public void Restore(global::UnityEngine.Animation anim)
        {

        }
    }
}

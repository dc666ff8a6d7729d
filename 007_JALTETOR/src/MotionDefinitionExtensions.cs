/*
 * Extension methods that let a SerializableDictionary of MotionReference values answer the same
 * queries as a single motion definition. Every method here leaves its inputs untouched and gives a
 * default result: a range of 0, no clips added, no validation, and false from RefreshItemFakeIdle.
 */
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public static class MotionDefinitionExtensions
    {
        public static float GetRandomRangeRecursive<K>(this SerializableDictionary<K, MotionReference> children)
        {
            return 0f;
        }

        public static void GetClips<K>(this SerializableDictionary<K, MotionReference> children, ref List<AnimationClip> clips)
        {
        }

        public static void GetClips<K>(this SerializableDictionary<K, MotionReference> children, ref List<string> clips)
        {
        }

        public static void GetItemClips<K>(this SerializableDictionary<K, MotionReference> children, ref List<string> clips)
        {
        }
        
        public static void ValidateData<K>(this SerializableDictionary<K, MotionReference> children, IValidateData data, bool withRuntimeLog)
        {
        }

        public static bool RefreshItemFakeIdle<K>(this SerializableDictionary<K, MotionReference> children, bool value)
        {
            return false;
        }
    }
}

/*
 * Serializable wrapper that holds one motion definition by reference and forwards every call to
 * it. SerializeReference lets Unity keep the concrete definition type, for example MotionDefClip,
 * when the field is declared as the interface.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class MotionReference
    {
        [SerializeReference]
        public IMotionDefinition Reference;

        public float GetRandomRangeRecursive()
        {
            return Reference.GetRandomRangeRecursive();
        }

        public void GetClips(ref List<AnimationClip> clips)
        {
            Reference.GetClips(ref clips);
        }

        public void GetClips(ref List<string> clips)
        {
            Reference.GetClips(ref clips);
        }

        public void GetItemClips(ref List<string> clips)
        {
            Reference.GetItemClips(ref clips);
        }

        public MotionDefClip GetClipDef(AnimationParameters parameters)
        {
            return Reference.GetClipDef(parameters);
        }

        public bool IsNull()
        {
            // The only method that tolerates a null Reference; the others dereference it directly
            // and throw NullReferenceException when it is null.
            return Reference == null || Reference.IsNull();
        }

        public void ValidateData(IValidateData data, bool withRuntimeLog)
        {
            Reference.ValidateData(data, withRuntimeLog);
        }

        public void AddExtension(MotionReference motion)
        {
            // Passes the inner definition, not the wrapper, so a MotionDefClip target only raises
            // an assertion.
            Reference.AddExtension(motion.Reference);
        }

        public void RemoveExtension(MotionReference motion)
        {
            Reference.RemoveExtension(motion.Reference);
        }

        public bool RefreshItemFakeIdle(bool value)
        {
            return Reference.RefreshItemFakeIdle(value);
        }
    }
}

/*
 * Leaf motion definition naming a single clip, plus an optional item clip, by GUID string. It
 * takes no child definitions, so adding or removing an extension only raises an assertion, and
 * GetClipDef returns this instance whatever the parameters.
 */
using UnityEngine;
using BELLENO.Core.Serialisation;
using System.Collections.Generic;
using System;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    [Serializable]
    public class MotionDefClip : IMotionDefinition
    {
        public string ClipGUID;
        public string ItemClipGUID;
        public bool UseItemClipAsFakeIdle;
        public float Speed;

        /// <summary>
        /// A leaf contributes no random range, so this is always 0.
        /// </summary>
        public float GetRandomRangeRecursive()
        {
            return 0f;
        }

        public void AddExtension(IMotionDefinition motionReference)
        {
            UnityEngine.Debug.Assert(false, $"[MotionReference_ClipDef]Error, animation clip is leaf node, cannot add extension {motionReference}");
        }

        public void RemoveExtension(IMotionDefinition motionReference)
        {
            UnityEngine.Debug.Assert(false, $"[MotionReference_ClipDef]Error, animation clip is leaf node, cannot remove extension {motionReference}");
        }

        public void GetClips(ref List<AnimationClip> clips)
        {
            // Adds nothing to the list; only the GUID-based overload collects clips.
            Debug.Assert(false, $"[MotionReference_ClipDef]Refrain from using GetClips as it's not async, this case is for creating preview data");
        }

        public void GetClips(ref List<string> clips)
        {
            // Adds ClipGUID even when it is null, unlike GetItemClips, which skips a null item
            // GUID.
            clips.Add(ClipGUID);
        }

        public void GetItemClips(ref List<string> clips)
        {
            if (ItemClipGUID != null)
            {
                clips.Add(ItemClipGUID);
            }
        }

        public MotionDefClip GetClipDef(AnimationParameters parameters)
        {
            return this;
        }

        public bool IsNull()
        {
            // Only the main clip GUID decides emptiness; ItemClipGUID is ignored.
            return ClipGUID == null;
        }

        public void ValidateData(IValidateData data, bool withRuntimeLog)
        {
        }

        public bool RefreshItemFakeIdle(bool value)
        {
            // Returns the value just assigned, so the result always equals the argument.
            return UseItemClipAsFakeIdle = value;
        }
    }
}

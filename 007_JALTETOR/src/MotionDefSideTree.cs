/*
 * Groups motion references by interaction side and forwards clip gathering and validation to each
 * stored reference. The random range it reports is the number of sides. GetClipDef always returns
 * null, and the extension and fake-idle calls have no effect here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class MotionDefSideTree : IMotionDefinition
    {
        #region [Field]

        /// <summary>
        /// Serialisable dictionary from side to motion reference. Its Values hides the base
        /// property with a freshly built list that is never null, and is empty when the base has no
        /// values.
        /// </summary>
        [Serializable]
        public class MotionDictionary : BELLENO.Core.Serialisation.SerializableDictionary<InteractionSide, MotionReference>
        {
            /// <summary>
            /// The values in key order, by index.
            /// </summary>
            public new System.Collections.Generic.List<MotionReference> Values => new System.Collections.Generic.List<MotionReference>((System.Collections.Generic.IEnumerable<MotionReference>)base.Values ?? System.Array.Empty<MotionReference>());
        } // end of class MotionDictionary

        public MotionDictionary Children;

        #endregion /* Field */

        #region [IMotionDefinition Implementation]

        /// <summary>
        /// Reports the count of side entries, so a tree holding entries for two sides yields 2.
        /// </summary>
        public float GetRandomRangeRecursive()
        {
            return Children.Count;
        }

        public void GetClips(ref List<AnimationClip> clips)
        {
            // Clips are appended to the shared ref list in the dictionary's value order. No entry
            // is skipped for a null Reference in this walk.
            foreach (MotionReference value in Children.Values)
            {
                value.Reference.GetClips(ref clips);
            }
        }

        public void GetClips(ref List<string> clips)
        {
            foreach (MotionReference value in Children.Values)
            {
                value.Reference.GetClips(ref clips);
            }
        }

        public void GetItemClips(ref List<string> clips)
        {
            foreach (MotionReference value in Children.Values)
            {
                value.Reference.GetItemClips(ref clips);
            }
        }

        public bool IsNull()
        {
            return false;
        }

        public void ValidateData(BELLENO.Core.Utils.IValidateData data, bool withRuntimeLog)
        {
            // A null or empty dictionary validates nothing. Otherwise each child whose Reference
            // is non-null validates itself. Each Values access builds a new list, and index i
            // follows the loop's count.
            if (Children == null || Children.Count <= 0)
                return;

            for (int i = 0; i < Children.Count; ++i)
            {
                if (Children.Values[i].Reference != null)
                    Children.Values[i].Reference.ValidateData(data, withRuntimeLog);
            }
        }

        public bool RefreshItemFakeIdle(bool value)
        {
            return false;
        }

        public void AddExtension(IMotionDefinition motionReference)
        {
        }

        public void RemoveExtension(IMotionDefinition motionReference)
        {
        }

        public MotionDefClip GetClipDef(AnimationParameters parameters)
        {
            return null;
        }

        #endregion /* IMotionDefinition Implementation */
    } // end of class MotionDefSideTree
} // end of namespace JALTETOR

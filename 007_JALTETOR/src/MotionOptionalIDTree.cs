/*
 * Selects a motion by the integer OptionalID carried in AnimationParameters. It looks first in the
 * serialised Children dictionary and then in a runtime-only fallback dictionary. Clip gathering
 * and validation walk only the serialised children and delegate to each referenced definition. The
 * reported random range is the child count. Removing an extension does nothing, and adding one
 * only writes a log line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class MotionOptionalIDTree : IMotionDefinition
    {
        #region [Field]

        /// <summary>
        /// Int-keyed serialisable dictionary. Min and Max read the first and last stored keys, so
        /// they equal the smallest and largest IDs only when keys are stored ascending. Both throw
        /// IndexOutOfRangeException on an empty dictionary.
        /// </summary>
        [Serializable]
        public class MotionDictionary : BELLENO.Core.Serialisation.SerializableDictionary<int, MotionReference>
        {
            /// <summary>
            /// The values in key order, by index.
            /// </summary>
            public new System.Collections.Generic.List<MotionReference> Values => new System.Collections.Generic.List<MotionReference>((System.Collections.Generic.IEnumerable<MotionReference>)base.Values ?? System.Array.Empty<MotionReference>());

            protected override bool RetainKeys => true;

            /// <summary>
            /// Copies the keys into a new array on every access, so Min and Max each allocate.
            /// </summary>
            public int[] KeysAsArray => Keys.ToArray();

            public int Min()
            {
                return KeysAsArray[0];
            }

            public int Max()
            {
                return KeysAsArray[KeysAsArray.Length - 1];
            }
        } // end of class MotionDictionary

        public MotionDictionary Children;

        /// <summary>
        /// Not serialised, so it starts null after deserialisation. Both lookups check it for null
        /// before using it.
        /// </summary>
        [NonSerialized]
        private Dictionary<int, MotionReference> _additionalChildren;
        [NonSerialized]
        private int _additionalMinKey;
        [NonSerialized]
        private int _additionalMaxKey;

        #endregion /* Field */

        #region [IMotionDefinition Implementation]

        public float GetRandomRangeRecursive()
        {
            return Children.Count;
        }

        public void GetClips(ref List<AnimationClip> clips)
        {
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
            BELLENO.Core.Utils.DebugUtils.LogAlways($"[{nameof(MotionOptionalIDTree)}] {nameof(AddExtension)} - Alex wants to add this.. call Sam..");
        }

        public void RemoveExtension(IMotionDefinition motionReference)
        {
        }

        private void Reset()
        {
            Children = new MotionDictionary();
        }

        public MotionDefClip GetClipDef(AnimationParameters parameters)
        {
            MotionReference motionReference;
            // An ID present in neither dictionary yields null instead of a clip. For example,
            // OptionalID 3 with keys 1 and 2 returns null without touching any child.
            if (!TryGetChild(parameters.OptionalID, out motionReference))
            {
                return null;
            }

            return motionReference.Reference.GetClipDef(parameters);
        }

        #endregion /* IMotionDefinition Implementation */

        #region [Function]

        /// <summary>
        /// Serialised children win: the fallback is consulted only on a miss, so a key present in
        /// both resolves to the Children entry.
        /// </summary>
        private bool TryGetChild(int key, out MotionReference result)
        {
            bool found;
            found = Children.TryGetValue(key, out result);

            if (!found && _additionalChildren != null)
                found = _additionalChildren.TryGetValue(key, out result);

            return found;
        }

        /// <summary>
        /// Same lookup order as TryGetChild, but it signals a miss with null rather than a flag.
        /// </summary>
        private MotionReference GetChild(int key)
        {
            MotionReference motionReference;
            if (Children.TryGetValue(key, out motionReference))
            {
                return motionReference;
            }

            if (_additionalChildren != null && _additionalChildren.TryGetValue(key, out motionReference))
            {
                return motionReference;
            }

            return null;
        }

        #endregion /* Function */
    } // end of class MotionOptionalIDTree
} // end of namespace JALTETOR

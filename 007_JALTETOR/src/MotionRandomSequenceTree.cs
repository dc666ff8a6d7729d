/*
 * Picks one child motion by index. An integer is drawn with the child count as its bound, and the
 * child at that position in dictionary order supplies the clip definition. A draw past the
 * serialised children falls through to a runtime extension map, with the count subtracted so the
 * index restarts at zero there. Clip gathering walks children and then extensions, while
 * validation covers only the serialised children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    [Serializable]
    public class MotionRandomSequenceTree : IMotionDefinition
    {
        #region [Field]

        /// <summary>
        /// Int-keyed dictionary whose keys act only as ordering. Selection counts entries rather
        /// than reading key values, and Min and Max throw on an empty dictionary.
        /// </summary>
        [Serializable]
        public class MotionDictionary : BELLENO.Core.Serialisation.SerializableDictionary<int, MotionReference>
        {
            /// <summary>
            /// The values in key order, by index.
            /// </summary>
            public new System.Collections.Generic.List<MotionReference> Values => new System.Collections.Generic.List<MotionReference>((System.Collections.Generic.IEnumerable<MotionReference>)base.Values ?? System.Array.Empty<MotionReference>());

            protected override bool RetainKeys => true;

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
        /// Runtime-only extension state that resets to defaults after deserialisation.
        /// </summary>
        [NonSerialized]
        private Dictionary<int, MotionRandomSequenceTree> _extensions;
        [NonSerialized]
        private int _baseMax;
        [NonSerialized]
        private int _extensionMax;
        
        #endregion /* Field */

        #region [IMotionDefinition Implementation]

        public void GetClips(ref List<AnimationClip> clips)
        {
            if (Children.Values != null)
            {
                foreach (MotionReference entry in Children.Values)
                {
                    entry.Reference.GetClips(ref clips);
                }
            }

            if (_extensions != null && _extensions.Values != null)
            {
                foreach (MotionRandomSequenceTree entry in _extensions.Values)
                {
                    entry.GetClips(ref clips);
                }
            }
        }

        public void GetClips(ref List<string> clips)
        {
            if (Children.Values != null)
            {
                foreach (MotionReference entry in Children.Values)
                {
                    entry.Reference.GetClips(ref clips);
                }
            }

            if (_extensions != null && _extensions.Values != null)
            {
                foreach (MotionRandomSequenceTree entry in _extensions.Values)
                {
                    entry.GetClips(ref clips);
                }
            }
        }

        public void GetItemClips(ref List<string> clips)
        {
            if (Children.Values != null)
            {
                foreach (MotionReference entry in Children.Values)
                {
                    entry.Reference.GetItemClips(ref clips);
                }
            }

            if (_extensions != null && _extensions.Values != null)
            {
                foreach (MotionRandomSequenceTree entry in _extensions.Values)
                {
                    entry.GetItemClips(ref clips);
                }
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

        public float GetRandomRangeRecursive()
        {
            // Returns the entry count through LINQ Count(), so three children give a range of 3.
            return Children.Count();
        }

        public MotionDefClip GetClipDef(AnimationParameters parameters)
        {
            // The float range is truncated back to int for the integer draw.
            int random = Rand.RandomInt((int)GetRandomRangeRecursive());
            // Extensions are consulted only when the serialised scan returns null. With three
            // children, the offset random - Children.Count maps a draw of 4 to index 1 in the
            // extension's children.
            return GetClipDef_Internal(Children, random, parameters) ?? 
                (_extensions == null || _extensions.Count <= 0 ? null : GetClipDef_Internal(_extensions.First((KeyValuePair<int, MotionRandomSequenceTree> item) => Children.Count <= random).Value.Children, random - Children.Count(), parameters));
        }

        private MotionDefClip GetClipDef_Internal(MotionDictionary children, float random, AnimationParameters parameters)
        {
            // Counts entries as it goes, so the child at zero-based position random is chosen:
            // draw 0 picks the first and draw 2 the third. A draw at or beyond the count returns
            // null, and a negative draw picks the first.
            float childrenSeen = 0f;
            foreach (var child in children)
            {
                childrenSeen += 1f;
                if (random < childrenSeen)
                {
                    return child.Value.Reference.GetClipDef(parameters);
                }
            }
            return null;
        }

        public void AddExtension(IMotionDefinition motionReference)
        {
            // Arguments of any other definition type are ignored.
            MotionRandomSequenceTree motionRandomSequenceTree = motionReference as MotionRandomSequenceTree;
            if (motionRandomSequenceTree == null)
                return;
            // Snapshots the current child count as _baseMax while the extension map is still null.
            if (_extensions == null)
            {
                _baseMax = (int)GetRandomRangeRecursive();
            }
        }

        public void RemoveExtension(IMotionDefinition motionReference)
        {
            // Returns early for a non-sequence argument or when there is no extension map.
            MotionRandomSequenceTree motionRandomSequenceTree = motionReference as MotionRandomSequenceTree;
            if (motionRandomSequenceTree == null || _extensions == null)
            {
                return;
            }
        }

        #endregion /* IMotionDefinition Implementation */
    } // end of class MotionRandomSequenceTree
} // end of namespace JALTETOR

/*
 * Picks a motion by random draw over numeric ranges. Each child is keyed by a Range, and a float
 * is drawn with the last range's Max as the bound. The first child whose range contains the draw
 * supplies the clip definition. If no serialised child matches and an extension map exists, the
 * draw is matched against extension ranges and resolved through the chosen extension tree's
 * children. Clip gathering walks both serialised children and extension trees, while validation
 * covers only serialised children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    [Serializable]
    public class MotionRandomRangeTree : IMotionDefinition
    {
        #region [Field]

        /// <summary>
        /// Closed numeric interval used as a dictionary key. Equals compares both bounds exactly,
        /// and GetHashCode depends only on the bounds, so equal ranges always hash alike.
        /// </summary>
        [Serializable]
        public class Range
        {
            public float Min;
            public float Max;

            public override string ToString()
            {
                return Min + " to " + Max;
            }

            public bool IsOverlapped(Range other)
            {
                // Touching endpoints count on one side only. With this 0 to 1 and other 1 to 2 the
                // result is true (0 < 2, 1 <= 1), but swapped it is false because 1 < 1 fails.
                return Min < other.Max && other.Min <= Max;
            }

            public bool IsInRange(float value)
            {
                // Both ends are inclusive, so a draw of exactly 1 lies in both 0 to 1 and 1 to 2.
                // Lookup then takes whichever comes first in iteration.
                return Min <= value && value <= Max;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is Range))
                {
                    return false;
                }
                Range range = (Range)obj;
                return Min == range.Min && Max == range.Max;
            }

            public override int GetHashCode()
            {
                // Bounds are scaled by 100 and rounded to ints before bit mixing, so Min 0.25
                // becomes 25 and the hash depends only on each bound to two decimal places.
                int hash = 0x5555;
                int minHundredths = Mathf.RoundToInt(Min * 100f);
                hash ^= (minHundredths & 0xFF00) | (int)((uint)minHundredths >> 24);
                hash &= (minHundredths & 0xFF) | (minHundredths << 8);
                int maxHundredths = Mathf.RoundToInt(Max * 100f);
                hash ^= (int)(((uint)(maxHundredths & 0xFF00) >> 8) | (uint)((byte)maxHundredths << 24));
                return hash & ((maxHundredths & 0xFF) | (maxHundredths << 16));
            }
        } // end of class Range

        [Serializable]
        public class MotionDictionary : BELLENO.Core.Serialisation.SerializableDictionary<Range, MotionReference>
        {
            /// <summary>
            /// The values in key order, by index.
            /// </summary>
            public new System.Collections.Generic.List<MotionReference> Values => new System.Collections.Generic.List<MotionReference>((System.Collections.Generic.IEnumerable<MotionReference>)base.Values ?? System.Array.Empty<MotionReference>());

            protected override bool RetainKeys => true;

            public Range[] KeysAsArray => Keys.ToArray();

            /// <summary>
            /// Takes Max of the last stored key, which is the overall upper bound only when ranges
            /// are stored in ascending order. An empty dictionary yields 0.
            /// </summary>
            public float GetMax()
            {
                Range[] keysAsArray = KeysAsArray;
                if (keysAsArray == null || keysAsArray.Length == 0)
                {
                    return 0f;
                }
                return keysAsArray[keysAsArray.Length - 1].Max;
            }
        } // end of class MotionDictionary

        public MotionDictionary Children;

        /// <summary>
        /// Extension trees keyed by the range of draws they cover. Every reader checks for null
        /// before using the map.
        /// </summary>
        private Dictionary<Range, MotionRandomRangeTree> _extensions;
        private float _baseMax;
        private float _extensionMax;

        #endregion /* Field */

        #region [IMotionDefinition Implementation] 

        public void GetClips(ref List<AnimationClip> clips)
        {
            // Serialised children are appended before any extension tree's clips.
            if (Children.Values != null)
            {
                foreach (MotionReference entry in Children.Values)
                {
                    entry.Reference.GetClips(ref clips);
                }
            }

            if (_extensions != null && _extensions.Values != null)
            {
                foreach (MotionRandomRangeTree entry in _extensions.Values)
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
                foreach (MotionRandomRangeTree entry in _extensions.Values)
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
                foreach (MotionRandomRangeTree entry in _extensions.Values)
                {
                    entry.GetItemClips(ref clips);
                }
            }
        }

        public bool IsNull()
        {
            return false;
        }

        public void ValidateData(IValidateData data, bool withRuntimeLog)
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
            BELLENO.Core.Utils.DebugUtils.LogAlways($"[{nameof(MotionRandomRangeTree)}] {nameof(AddExtension)} - Alex wants to add this.. call Sam..");
        }

        public void RemoveExtension(IMotionDefinition motionReference)
        {
        }

        public float GetRandomRangeRecursive()
        {
            return Children.GetMax();
        }

        public MotionDefClip GetClipDef(AnimationParameters parameters)
        {
            // Example: children 0 to 0.3 and 0.3 to 1 give a bound of 1. A draw of 0.5 matches the
            // second range, while a draw of exactly 0.3 matches whichever range iterates first.
            float randomDraw = Rand.RandomFloat(GetRandomRangeRecursive());
            // The extension branch runs only when no serialised range contains the draw. First
            // throws InvalidOperationException if no extension range contains it either. A matched
            // extension contributes only its own serialised children.
            return GetClipDef_Internal(Children, randomDraw, parameters) ??
                (_extensions == null ? null : GetClipDef_Internal(_extensions.First((KeyValuePair<Range, MotionRandomRangeTree> item) => item.Key.IsInRange(randomDraw)).Value.Children, randomDraw, parameters));
        }

        #endregion /* IMotionDefinition Implementation */

        #region [Function]

        /// <summary>
        /// Linear scan in dictionary iteration order: the first inclusive match wins, and null
        /// means the draw fell outside every range.
        /// </summary>
        private MotionDefClip GetClipDef_Internal(MotionDictionary children, float random, AnimationParameters parameters)
        {
            foreach (KeyValuePair<Range, MotionReference> child in children)
            {
                if (child.Key.IsInRange(random))
                {
                    return child.Value.Reference.GetClipDef(parameters);
                }
            }
            return null;
        }

        #endregion /* Function */
    } // end of class MotionRandomRangeTree
} // end of namespace JALTETOR

using System;
using System.Linq;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    // scale of colours, where the keyframe is determined by score/cost
    [Serializable]
    public class ColorScale : SerializableDictionary<float, Color>
    {
        protected override bool RetainKeys { get { return true; } }

        /// <summary>
        /// Returns the colour of the highest key at or below cost. With keys 0 and 50, a cost of 70
        /// picks the colour at 50. A cost below every key, or an empty scale, gives transparent
        /// black.
        /// </summary>
        public Color GetColorScale(float cost)
        {
            foreach (var key in Keys
                .OrderByDescending(x => x))
                // sort : high to low
            {
                if (cost >= key)
                    return this[key];
            }

            return new Color(0f, 0f, 0f, 0f);
        }
    }
}

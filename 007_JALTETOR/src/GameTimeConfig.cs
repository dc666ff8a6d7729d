/*
 * Holds serialized time-scale settings in an asset with an ID: an array of scale values and an
 * index that picks the default one.
 */
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    [System.Serializable]
    public class GameTimeConfig : ScriptableObjectWithID
    {
        [SerializeField] private int DefaultTimeScaleIndex;
        [SerializeField] private float[] TimeScales;
        /// <summary>
        /// A separate index and scale-array pair kept for release.
        /// </summary>
        [SerializeField] private int ReleaseDefaultTimeScaleIndex;
        [SerializeField] private float[] ReleaseTimeScales;

        public int GetDefaultTimeScaleIndex()
        {
            return default(int);
        }

        public float[] GetTimeScales()
        {
            return null;
        }
    }
}

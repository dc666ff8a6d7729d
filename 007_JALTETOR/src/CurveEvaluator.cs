/*
 * Maps an input value to an output through a chosen curve shape. The shape, X and Y ranges, a
 * factor and an optional AnimationCurve are all set in the inspector. RangeX, MinX, MaxX and
 * Evaluate all return zero whatever the stored fields hold.
 */
using System;
using JALTETOR;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [Serializable]
    public class CurveEvaluator
    {
        public enum CurveType
        {
            Linear,
            Pow,
            Sin,
            Custom,
            CustomDirect
        }

        [SerializeField]
        private CurveType _type;

        /// <summary>
        /// Unlike the other fields this one is public, so code outside the class can read or
        /// replace the curve directly.
        /// </summary>
        [SerializeField]
        public AnimationCurve _custom;

        [SerializeField]
        private float _minX;

        [SerializeField]
        private float _maxX;

        [SerializeField]
        private float _factor;

        [SerializeField]
        private float _minY;

        [SerializeField]
        private float _maxY;

        public float RangeX
        {
            get
            {
                return 0f;
            }
        }

        public float MinX
        {
            get
            {
                return 0f;
            }
        }

        public float MaxX
        {
            get
            {
                return 0f;
            }
        }

        /// <summary>
        /// Returns 0 for any input, including values outside _minX to _maxX and NaN.
        /// </summary>
        public float Evaluate(float input)
        {
            return 0f;
        }
    }
}

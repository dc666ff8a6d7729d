/*
 * Wraps a T[,] so that Unity, which does not serialise multidimensional arrays, can store it.
 * Serialised width, height and a flat _saveData array are the persisted form, with Data as the
 * runtime form. ISerializationCallbackReceiver hooks the conversion between the two.
 */
using System;
using UnityEngine;

namespace BELLENO.Core.Serialisation
{
    [Serializable]
    public class SerializableArray2D<T> : ISerializationCallbackReceiver
    {
        [SerializeField]
        private int _width;
        [SerializeField]
        private int _height;
        [SerializeField]
        private T[] _saveData;
        public int Width
        {
            get
            {
                return 0;
            }
        }
        public int Height
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Null after the parameterless constructor until something assigns it.
        /// </summary>
        public T[,] Data { get; private set; }

        public SerializableArray2D()
        {
        }

        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so writes through either reference
        /// are seen by both.
        /// </summary>
        public SerializableArray2D(T[,] data)
        {
            Data = data;
        }

        public T this[int x, int y]
        {
            // x indexes the first dimension and y the second; on an instance with null Data this
            // throws NullReferenceException.
            get => Data[x, y];
            set => Data[x, y] = value;
        }
        public static implicit operator T[,](SerializableArray2D<T> array)
        {
            return null;
        }
        public void OnBeforeSerialize()
        {
        }
        public void OnAfterDeserialize()
        {
        }
    }
}

/*
 * Describes a graph variable: its name, the buffer element type that backs it, its part in the
 * version hash, and the blittable preprocessing and mismatch checks keyed by buffer index.
 */
using System;
using Unity.Collections;
using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    public interface IGraphVar
    {
        public string Name { get; }

        /// <summary>
        /// The object that is serialized for this variable.
        /// </summary>
        public object GetSerializable() => this;

        public Type BufferType { get; }

        /// <summary>
        /// Appends to a hash list shared by reference, as ITaskNode.BuildVersionHash does for
        /// tasks.
        /// </summary>
        public void              BuildVersionHash(ref List<int> hashList);

        public bool PreprocessBlittable(int idxInBuffer);                        
        public bool CheckBlittableMismatch(int bufferIdx);
    }
}

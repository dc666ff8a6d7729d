using System;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Events;

namespace BELLENO.Core.GOOSE
{
    [Serializable]
    public abstract class DynamicVar
    {
        /// <summary>
        /// Each subclass exposes the IGraphVar it wraps through Reference.
        /// </summary>
        public abstract IGraphVar Reference { get; }
    }
}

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

        /// <summary>
        /// The value of the variable for each graph entity it has been set on.
        /// </summary>
        [NonSerialized]
        protected System.Collections.Generic.Dictionary<Entity, object> _ddata = new System.Collections.Generic.Dictionary<Entity, object>();

        public string ReferenceName => Reference?.Name;

        public object GetSerializable() => this;
    }
}

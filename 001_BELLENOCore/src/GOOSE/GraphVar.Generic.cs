using System;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A named graph variable of value type T, stored per graph entity in buffer elements E.
    /// Not dynamic, it holds StaticValue for every graph.
    /// </summary>
    [Serializable()]
    public abstract class GraphVar<T, E> : GraphVar
        where T : struct
        where E : struct, IGraphVarBufferElementData<T>
    {
        [SerializeField] private bool _isDynamic;
        [SerializeField] private T _staticValue;

        public bool IsDynamic { get => _isDynamic; set => _isDynamic = value; }
        public T StaticValue { get => _staticValue; set => _staticValue = value; }

        public override Type BufferType => typeof(E);
    }
}

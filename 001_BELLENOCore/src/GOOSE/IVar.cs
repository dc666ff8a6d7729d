using Unity.Collections;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    public interface IVar<T>
    {
        /// <summary>
        /// Emptiness depends on the graph definition passed, not the variable alone.
        /// </summary>
        public bool IsEmpty(GraphDefinition context);

        // A static value is set when it is not empty and is never dynamic; variables bound to a
        // graph variable override these.
        public bool IsNotNull => !IsEmpty(null);
        public bool IsDynamic => false;
        public ValueType ValueType => IsDynamic ? ValueType.Dynamic : ValueType.Static;
        public string GetName() => null;
        public bool IsNullOrEmpty() => string.IsNullOrEmpty(GetName()) && !IsNotNull;
    }
}

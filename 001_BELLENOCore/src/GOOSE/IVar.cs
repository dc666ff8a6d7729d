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
    }
}

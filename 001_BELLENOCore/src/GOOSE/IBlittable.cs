using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task element of a graph's buffer, seen only by its index in the graph.
    /// </summary>
    [Serializable]
    public struct IBlittable
    {
        public int Idx;
    }
}

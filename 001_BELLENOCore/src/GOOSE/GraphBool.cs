using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A named bool variable of a graph, stored per graph entity in EDBBool.
    /// </summary>
    [Serializable()]
    public class GraphBool : GraphVar<bool, EDBBool> { }
}

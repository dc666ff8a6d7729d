using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A named float variable of a graph, stored per graph entity in EDBFloat.
    /// </summary>
    [Serializable()]
    public class GraphFloat : GraphVar<float, EDBFloat> { }
}

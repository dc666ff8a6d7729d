using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A named int variable of a graph, stored per graph entity in EDBInt.
    /// </summary>
    [Serializable()]
    public class GraphInt : GraphVar<int, EDBInt> { }
}

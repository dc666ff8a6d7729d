using System;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A named float3 variable of a graph, stored per graph entity in EDBVector3.
    /// </summary>
    [Serializable()]
    public class GraphVector3 : GraphVar<float3, EDBVector3> { }
}

using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A named Entity variable of a graph, stored per graph entity in EDBEntity.
    /// </summary>
    [Serializable()]
    public class GraphEntity : GraphVar<Entity, EDBEntity> { }
}

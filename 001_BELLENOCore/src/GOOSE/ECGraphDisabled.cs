using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
/// <summary>
/// Tag of a graph that is switched off: task systems leave its entity out of their queries.
/// </summary>
public struct ECGraphDisabled : IComponentData
{
}
}

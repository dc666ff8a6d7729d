using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Shared component naming the graph definition an entity runs.
/// </summary>
public struct ECGraphDefinition : ISharedComponentData
{
	public BELLENO.Core.GOOSE.GraphDefinition Value;
}

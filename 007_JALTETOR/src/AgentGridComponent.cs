using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The pathfinding grid cell size an agent or waypoint uses.
/// </summary>
public struct AgentGridComponent : IComponentData
{
	public float CellRadius;
}

using System.Collections.Generic;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// The level's areas: keeps the map positions of the entities on them.
/// </summary>
public static class AreaController
{
	public static MapPositions MapManager { get; } = new MapPositions();

	/// <summary>
	/// The last position each entity was put at on the map.
	/// </summary>
	public class MapPositions
	{
		public readonly Dictionary<Entity, float3> Positions = new Dictionary<Entity, float3>();

		public void UpdateMapPositions(Entity entity, float3 position) => Positions[entity] = position;
	}
}

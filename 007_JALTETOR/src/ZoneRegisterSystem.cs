using System.Collections.Generic;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// Registry of the map's zones; answers the zone nearest a position.
/// </summary>
public class ZoneRegisterSystem
{
	public static ZoneRegisterSystem Instance { get; } = new ZoneRegisterSystem();

	public readonly List<ZoneComponent> Zones = new List<ZoneComponent>();

	public ZoneComponent GetNearestZoneComponent(EntityManager entityManager, float3 position)
	{
		GetNearestZoneComponent(entityManager, position, out ZoneComponent zone);
		return zone;
	}

	public bool GetNearestZoneComponent(EntityManager entityManager, float3 position, out ZoneComponent zone)
	{
		zone = default(ZoneComponent);
		float best = float.MaxValue;
		bool found = false;
		foreach (ZoneComponent candidate in Zones)
		{
			float d = math.distancesq(candidate.Position, position);
			if (d < best)
			{
				best = d;
				zone = candidate;
				found = true;
			}
		}
		return found;
	}
}

using Unity.Profiling;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The asset of one environment attribute map that a game item carries, and the attributes the
/// campus maps are kept for.
/// </summary>
public class EnvironmentAttributeMap : ScriptableObject
{
	public enum Attribute
	{
		Hygiene,
		Temperature,
		Attractiveness,
		RoomPrestige,
		MaintenanceItem,
		Upgrades
	}

	public static ProfilerMarker _OnLateUpdate_Marker = new ProfilerMarker("EnvironmentAttributeMaps.OnLateUpdate");
}

using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A character's health points and the most they can reach.
/// </summary>
public struct ECHealthPointsData : IComponentData
{
	public float Value;
	public float ActualMax;
}

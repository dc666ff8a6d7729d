using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The score of a micro-behaviour action.
/// </summary>
public struct ECActionMicroBehaviourScore : IComponentData
{
	public float value;
}

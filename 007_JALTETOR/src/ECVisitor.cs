/*
 * Unmanaged ECS component storing one integer challenge id.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECVisitor : IComponentData
{
	public int ChallengeID;
}

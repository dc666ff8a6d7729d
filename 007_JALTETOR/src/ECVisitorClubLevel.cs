/*
 * Being a class, this is a managed ECS component, unusable from Burst jobs.
 */
using Unity.Entities;

namespace JALTETOR;

public class ECVisitorClubLevel : IComponentData
{
	public float Level;

	public int Definition;
}

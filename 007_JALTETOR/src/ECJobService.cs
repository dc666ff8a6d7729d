/*
 * ECS component linking a service job to its activity entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobService : IComponentData
	{
		public Entity Activity;
	}
}

/*
 * ECS component holding a player work request's time and its evaluator, last owner and target
 * entities.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPlayerRequestWork : IComponentData
	{
		public Entity entityActionEvaluator;
		public Entity lastOwner;
		public Entity targetEntity;

		public float TimeRequested;
	}
}

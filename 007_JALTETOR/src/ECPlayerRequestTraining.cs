/*
 * ECS component naming the qualification the player requested training in.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPlayerRequestTraining : IComponentData
	{
		public QualificationDefinitionID Qualification;
	}
}

/*
 * ECS component pairing a required-maintenance flag with a changed flag.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECRequireMaintenance : IComponentData
	{
		public bool Changed;

		public bool Required;
	}
}

/*
 * ECS component pairing a maintenance functional flag with a changed flag.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMaintenanceFunctional : IComponentData
	{
		public bool Changed;

		public bool Functional;
	}
}

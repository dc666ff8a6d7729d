/*
 * ECS component holding a maintenance visual's changed flag, last level and delta.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMaintenanceVisual : IComponentData
	{
		public bool Changed;

		public float LastLevel;

		public float Delta;
	}
}

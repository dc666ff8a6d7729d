/*
 * ECS component with an update flag and a nullable last value, so "no value" stays distinct from
 * zero.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMaintenanceEnvironmentUpdate : IComponentData
	{
		public bool Update;

		public float? LastUpdateValueOpt;
	}
}

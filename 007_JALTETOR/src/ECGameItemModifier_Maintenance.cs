/*
 * ECS component holding a maintenance modifier's amount, a time value and an end time.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECGameItemModifier_Maintenance : IComponentData
	{
		public float time;

		public float Amount;

		public float EndTime;
	}
}

/*
 * ECS component holding an upgrade modifier's amount and its end time.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECGameItemModifier_Upgrade : IComponentData
	{
		public float Amount;

		public float EndTime;
	}
}

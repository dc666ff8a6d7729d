/*
 * ECS component holding an idle flair timer: current time, threshold, and a minimum and maximum
 * time.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECIdleFlair : IComponentData
	{
		public float CurrentTime;

		public float ThresholdTime;

		public float MinTime;

		public float MaxTime;
	}
}

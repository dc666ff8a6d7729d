/*
 * Per-entity Unity ECS maintenance data: a timestamp, an attribute level with its previous value,
 * functional and broken levels, a change rate, a multiplier and destroy settings.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECMaintenance : IComponentData
	{
		public uint timeStamp;
		public int Destroy;

		public AttributeValue Level;

		public float PreviousValue;

		public float FunctionalLevel;

		public float BrokenLevel;

		public float ChangeOverTime;

		public float Multiplier;

		public bool DestroyIfFull;
	}
}

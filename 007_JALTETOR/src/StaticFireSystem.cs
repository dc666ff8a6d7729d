using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary> The fires that burn in place, and the events they send. </summary>
	public static class StaticFireSystem
	{
		public enum Type
		{
			FireSafetyType,
		}

		public static class Events
		{
			/// <summary> An item burns at a position, over a range. </summary>
			public struct ItemBurningEvent
			{
				public Entity BurningEntity;

				public Type Type;

				public float3 Position;

				public float Range;
			}
		}
	}
}

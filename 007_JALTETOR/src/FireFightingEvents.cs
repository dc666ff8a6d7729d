using Unity.Entities;

namespace JALTETOR
{
	/// <summary> The events of fire fighting. </summary>
	public static class FireFightingEvents
	{
		public static class Overlay
		{
			/// <summary> The fire-fighting overlay of an entity is shown or hidden. </summary>
			public struct FireFightingOverlayActive
			{
				public Entity Entity;

				public bool IsActive;
			}

			/// <summary> Fire fighting checks whether to begin, for an entity. </summary>
			public struct CheckBegin
			{
				public Entity Entity;
			}
		}
	}
}

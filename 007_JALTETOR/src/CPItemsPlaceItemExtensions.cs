using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary> Snapping of placed items to the nearest grid spot and surface. </summary>
	public static class CPItemsPlaceItemExtensions
	{
		public static bool IsPlacementSnapEnabled;

		public static EntityCommandBuffer Buffer;

		/// <summary> The nearest grid spot for the item, and the surface there; false when there is none. </summary>
		public static bool GetNearestGridForItem(GameItemInstance item, float3 position, out float3 gridPosition, out ECPSurfaceInfo? surface)
		{
			gridPosition = position;
			surface = null;
			return false;
		}
	}
}

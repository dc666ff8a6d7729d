using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The height of the ground under a point or an object, from a ray cast down onto the map.
	/// </summary>
	public static class MapHeightExtensions
	{
		private const float RayStart = 1000f;

		/// <summary>
		/// False when no ground lies under the point, or when the ground found is on a side the
		/// options refuse.
		/// </summary>
		public static bool GetMapHeight(this Vector3 point, out float height, MapHeightOptions options)
		{
			height = 0f;
			Ray ray = new Ray(new Vector3(point.x, point.y + RayStart, point.z), Vector3.down);
			if (!Physics.Raycast(ray, out RaycastHit hit, float.MaxValue, ~Constants.LayerRoomIgnores))
			{
				return false;
			}
			height = hit.point.y;
			if ((options.BreakOnLower && height < point.y) || (options.BreakOnHigher && height > point.y))
			{
				return false;
			}
			return true;
		}

		public static bool GetMapHeight(this Component component, out float height, MapHeightOptions options)
		{
			return component.transform.position.GetMapHeight(out height, options);
		}
	}
}

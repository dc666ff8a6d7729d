using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Points of bounds that the game's physics queries take.
	/// </summary>
	public static class BoundsUtils
	{
		/// <summary>
		/// The centre an overlap query around the bounds is made from.
		/// </summary>
		public static Vector3 PhysicsOverlapRadiusCenter(Bounds bounds)
		{
			return bounds.center;
		}

		/// <summary>
		/// The four bottom corners of the bounds when moved to stand on the point.
		/// </summary>
		public static IEnumerable<Vector3> Corners(this Vector3 point, Bounds bounds)
		{
			Vector3 extents = bounds.extents;
			yield return new Vector3(point.x - extents.x, point.y, point.z - extents.z);
			yield return new Vector3(point.x + extents.x, point.y, point.z - extents.z);
			yield return new Vector3(point.x - extents.x, point.y, point.z + extents.z);
			yield return new Vector3(point.x + extents.x, point.y, point.z + extents.z);
		}
	}
}

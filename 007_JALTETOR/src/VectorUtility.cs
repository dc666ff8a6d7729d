using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Vector helpers: the distance between two points, and a transform's position in the world.
	/// </summary>
	public static class VectorUtility
	{
		public static float Distance(Vector3 a, Vector3 b) => Vector3.Distance(a, b);

		/// <summary>
		/// The transform's position in world space.
		/// </summary>
		public static Vector3 GetWorldPosition(this Transform transform) => transform.position;
	}
}

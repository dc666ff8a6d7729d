using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Ray tests the build tools use.
	/// </summary>
	public static class RaycastExtensions
	{
		/// <summary>
		/// Whether the ray crosses the box between the two distances along it; gives the distances
		/// where it enters and leaves.
		/// </summary>
		public static bool IntersectRayWorld(this Bounds bounds, Ray ray, out float enter, out float exit, float minDistance, float maxDistance)
		{
			enter = minDistance;
			exit = maxDistance;
			for (int axis = 0; axis < 3; axis++)
			{
				float origin = ray.origin[axis];
				float direction = ray.direction[axis];
				float min = bounds.min[axis];
				float max = bounds.max[axis];
				if (Mathf.Abs(direction) < 1e-8f)
				{
					if (origin < min || origin > max)
						return false;
					continue;
				}
				float t1 = (min - origin) / direction;
				float t2 = (max - origin) / direction;
				if (t1 > t2)
					(t1, t2) = (t2, t1);
				enter = Mathf.Max(enter, t1);
				exit = Mathf.Min(exit, t2);
				if (enter > exit)
					return false;
			}
			return true;
		}

		/// <summary>
		/// The depth of the ray's origin along its own direction, by which hits are sorted.
		/// </summary>
		public static float GetSortingDistance(this Ray ray)
		{
			return Vector3.Dot(ray.origin, ray.direction);
		}
	}
}

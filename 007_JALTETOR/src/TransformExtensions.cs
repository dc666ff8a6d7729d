using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Shorthands on a Transform for its GameObject's active flag and its local scale.
	/// </summary>
	public static class TransformExtensions
	{
		/// <summary>
		/// Whether the point lies in the unit box that the transform places, scales and turns.
		/// </summary>
		public static bool Contains(this Transform transform, Vector3 point)
		{
			Vector3 local = transform.InverseTransformPoint(point);
			return Mathf.Abs(local.x) <= 0.5f && Mathf.Abs(local.y) <= 0.5f && Mathf.Abs(local.z) <= 0.5f;
		}

		public static void SetActive(this Transform transform, bool active)
		{
			transform.gameObject.SetActive(active);
		}

		public static void SetScale(this Transform transform, Vector3 scale)
		{
			transform.localScale = scale;
		}
	}
}

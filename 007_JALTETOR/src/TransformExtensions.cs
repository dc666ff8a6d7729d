using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Shorthands on a Transform for its GameObject's active flag and its local scale.
	/// </summary>
	public static class TransformExtensions
	{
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

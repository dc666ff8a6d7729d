using System.Linq;
using BELLENO.Core.Entities;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The game's box and ray queries: game items whose bounds overlap a box, colliders in a box, and
	/// rays against the colliders of the given layers.
	/// </summary>
	public static class FPhysics
	{
		/// <summary>
		/// Fills results with the game items whose bounds intersect the box (centred on center).
		/// </summary>
		public static void OverlapAABB(Vector3 center, Bounds bounds, ref BELLENOList<GameItemInstance> results)
		{
			results.Clear();
			Bounds box = new Bounds(center, bounds.size);
			foreach (GameItemInstance item in ManagedEntityDirectory.All.OfType<GameItemInstance>())
			{
				if (item.Bounds != null && box.Intersects(item.Bounds.Combined))
				{
					results.Add(item);
				}
			}
		}

		/// <summary>
		/// How many enabled colliders of the layers in layerMask intersect the box (centred on center).
		/// </summary>
		public static int OverlapCount(Vector3 center, Bounds bounds, int layerMask)
		{
			Bounds box = new Bounds(center, bounds.size);
			int count = 0;
			foreach (Collider collider in Object.FindObjectsOfType<Collider>())
			{
				if (collider.enabled && (layerMask & (1 << collider.gameObject.layer)) != 0 && box.Intersects(collider.bounds))
				{
					count++;
				}
			}
			return count;
		}

		public static bool Raycast(Ray ray, float maxDistance, int layerMask)
		{
			return Physics.Raycast(ray.origin, ray.direction, maxDistance, layerMask);
		}
	}
}

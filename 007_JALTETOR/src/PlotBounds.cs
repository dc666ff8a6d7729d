using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A plot's bounds in the world, and the size of the object standing on it.
	/// </summary>
	public struct PlotBounds : IComponentData
	{
		public Bounds Bounds;

		public Vector3 objectSize;
	}
}

using System;
using Unity.Entities;
using BELLENO.Core.Grid;
using BELLENO.Core.Maths;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Floor area placed on the grid, sized Width by Height cells from Anchor. ParentFloorArea
	/// links a nested area to the one that holds it.
	/// </summary>
	public struct ECFloorArea : IComponentData
	{
		public FloorAreaInstance.Type Type;

		public int Width;

		public int Height;

		public GridCoord Anchor;

		public Entity OwningRoom;

		public bool InnerWallRaycastsOnly;

		public Entity ParentFloorArea;

		public BurstablePlane Plane;

		/// <summary>
		/// A random cell position inside the area, Width by Height cells from Anchor.
		/// </summary>
		public Vector3 GetRandomPosition()
		{
			return new Vector3(Anchor.X + UnityEngine.Random.Range(0, Width), 0f, Anchor.Y + UnityEngine.Random.Range(0, Height));
		}
	}
}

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
	}
}

/*
 * Static helpers, paired as generate and destroy calls, for navigation source meshes on a floor
 * area's floor and walls and on a plot's landscape. Each generator has its own ProfilerMarker. A
 * single static scratch list of GameItemInstance is shared by all calls.
 */
using System.Collections.Generic;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
	public static class FloorAreaNavUtils
	{
		/// <summary>
		/// Static, so one marker per generator serves every floor area and plot.
		/// </summary>
		private static ProfilerMarker _JALTETOR_FloorAreaNavUtils_GenerateFloorMesh_Marker;

		private static ProfilerMarker _JALTETOR_FloorAreaNavUtils_GenerateWallsMesh_Marker;

		private static ProfilerMarker _JALTETOR_FloorAreaNavUtils_GenerateLandscapeMesh_Marker;

		/// <summary>
		/// A static field, so every caller in the process shares this one list.
		/// </summary>
		private static List<GameItemInstance> scratchRemoveTileItems;

		/// <summary>
		/// Takes the mesh by ref, so the method can reassign the caller's own variable as well as
		/// the mesh it points to.
		/// </summary>
		public static void DestroyNavSourceMeshSafe(ref Mesh navSourceMesh)
		{
		}

		public static void GenerateNavSourceMeshFloor(FloorAreaInstance floorArea, NavSourceMeshGenerationInfo meshGenInfo = default(NavSourceMeshGenerationInfo))
		{
		}

		public static void DestroyNavSourceMeshFloor(FloorAreaInstance floorArea)
		{
		}

		public static void GenerateNavSourceMeshWalls(FloorAreaInstance floorArea, NavSourceMeshGenerationInfo meshGenInfo = default(NavSourceMeshGenerationInfo))
		{
		}

		public static void DestroyNavSourceMeshWalls(FloorAreaInstance floorArea)
		{
		}

		public static void GenerateNavSourceMeshLandscape(FloorAreaPlotInstance plot, NavSourceMeshGenerationInfo meshGenInfo = default(NavSourceMeshGenerationInfo))
		{
		}

		public static void DestroyNavSourceMeshLandscape(FloorAreaPlotInstance plot)
		{
		}
	}
}

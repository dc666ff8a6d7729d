using System;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Size rules of the room being built and a walk over its cells.
	/// </summary>
	public static class RoomObject
	{
		public enum IterationControl
		{
			Continue,
			Break
		}

		/// <summary>
		/// The smallest width and length, in cells, the room kind asks for.
		/// </summary>
		public static int GetRoomWidthForItemDisplay(RoomDefinition definition) => definition != null ? definition.Size.x : 0;

		public static int GetRoomLengthForItemDisplay(RoomDefinition definition) => definition != null ? definition.Size.y : 0;

		public static bool IsValidRoomDimension(Vector3Int dimensions, int width, int length)
		{
			return dimensions.x >= width && dimensions.y >= length;
		}

		/// <summary>
		/// Calls the visitor for each cell of the room being built, row by row, until it answers
		/// Break.
		/// </summary>
		public static void DoOutSideRoomIteration(Func<int, int, int, IterationControl> visitor)
		{
			BuildRoomInstance room = BuildManager.ActiveBuildRoomInstance;
			if (room == null)
				return;
			for (int floor = 0; floor <= room.CurrentDimensions.z; floor++)
				for (int length = 0; length < room.CurrentDimensions.y; length++)
					for (int width = 0; width < room.CurrentDimensions.x; width++)
						if (visitor(width, length, floor) == IterationControl.Break)
							return;
		}
	}
}

using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Materials the campus uses for cursor visuals.
	/// </summary>
	public class CampusStateAssets
	{
		public Material CursorDragVisualMaterial;
		public Material RoomCursorSelectionMaterial;
	}
}

/*
 * Pairs a game item and a floor area with a local position.
 */
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	public class PreDragPlotChildData
	{
		public GameItemInstance _item;
		public FloorAreaInstance _floorArea;
		public Vector3 _localPosition;
	}
}

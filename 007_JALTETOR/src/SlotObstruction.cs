using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Something standing in a slot beside an item, and how far along the direction it stands.
	/// </summary>
	public class SlotObstruction
	{
		public Vector3 BottomCenterPosition;

		public int Item2;
	}
}

using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// An item's placement on the slot grid: its origin slot and how many quarter turns it is rotated.
	/// </summary>
	public class GameItemProperties
	{
		public int2 Origin;

		public int QuarterTurns;

		/// <summary> The offset turned by the item's rotation, a quarter turn at a time. </summary>
		public int2 RotateRotationToCurrentDirection(int2 offset)
		{
			for (int i = 0; i < ((QuarterTurns % 4) + 4) % 4; i++)
			{
				offset = new int2(offset.y, -offset.x);
			}
			return offset;
		}
	}
}

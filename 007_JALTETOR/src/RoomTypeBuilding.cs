/*
 * A room type that stops the random child-type walk when self-study rooms are chosen.
 */
namespace JALTETOR
{
	public class RoomTypeBuilding : RoomType
	{
		public RoomTypeBuilding()
		{
		}
	}
}

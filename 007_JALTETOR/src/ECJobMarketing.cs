using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobMarketing : IComponentData
	{
		public int targetRoom;

		public Entity Room;
	}
}

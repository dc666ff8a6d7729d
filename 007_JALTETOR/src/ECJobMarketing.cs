using Unity.Entities;

namespace JALTETOR
{
	public struct ECJobMarketing : IComponentData
	{
		public Entity Room;
	}
}

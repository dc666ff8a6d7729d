using Unity.Entities;

namespace JALTETOR
{
	/// <summary> The item an entity belongs to. </summary>
	public struct ECPItemOwner : IComponentData
	{
		public Entity ItemEntity;
	}
}

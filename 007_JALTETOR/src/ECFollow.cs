using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Names the entity this one keeps track of. Entity.Null means there is nothing to follow.
	/// </summary>
	public struct ECFollow : IComponentData
	{
		public Entity Following;
	}
}

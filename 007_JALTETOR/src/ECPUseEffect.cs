using Unity.Entities;

namespace JALTETOR
{
	/// <summary> Marks an entity as a use effect of an item. </summary>
	public struct ECPUseEffect : IComponentData
	{
	}
}

using Unity.Entities;

namespace JALTETOR
{
	/// <summary> Marks an item as illegal. </summary>
	public struct ECPIllegalItem : IComponentData
	{
	}
}

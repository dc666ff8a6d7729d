using Unity.Entities;

namespace JALTETOR
{
	/// <summary> Ties an entity to a fire condition of its owner by index. </summary>
	public struct ECPFireCondition : IComponentData
	{
		public int Index;
	}
}

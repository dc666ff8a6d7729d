using Unity.Entities;

namespace JALTETOR
{
	/// <summary> The command buffer kept for code that records changes outside a system. </summary>
	public static class CachedEntityCommandBuffer
	{
		public static EntityCommandBuffer m2;
	}
}

using Unity.Entities;

namespace JALTETOR
{
	/// <summary> The ledge an item stands on. </summary>
	public unsafe struct ECPSurfaceInfo : IComponentData
	{
		public Ledge* ptrToLedge;

		/// <summary> Records, in the buffer, that the item is placed onto the ledge. </summary>
		public void SetPlacedOntoSurfaceInfo(EntityCommandBuffer buffer, GameItemInstance item, Ledge ledge)
		{
		}
	}
}

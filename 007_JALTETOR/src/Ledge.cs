using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary> A surface edge an item can be placed onto. </summary>
	public struct Ledge
	{
		public float3 Position;
	}
}

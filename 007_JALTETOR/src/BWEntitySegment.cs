using Unity.Mathematics;

namespace JALTETOR;

public struct BWEntitySegment
{
	public float3 Position;
}

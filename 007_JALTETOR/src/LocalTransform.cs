using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// The local position held in an entity's transform collection.
/// </summary>
public class LocalTransform : IComponentValueLookup
{
	public float3 Position;
}

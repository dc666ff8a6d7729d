/*
 * Unmanaged ECS component holding an icon value and two integer cycle counters.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECStatusIcon : IComponentData
{
	public int RandomCycle;

	public int NextCycle;

	public EStatusIcon Icon;
}

/*
 * Dynamic buffer element holding a single minion item entity reference.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBMinionItem : IBufferElementData
{
	public Entity Entity;
}

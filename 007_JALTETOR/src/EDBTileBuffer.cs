/*
 * Dynamic buffer element wrapping one bool value per tile entry.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBTileBuffer : IBufferElementData
{
	public bool value;
}

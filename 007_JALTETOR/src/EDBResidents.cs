/*
 * Dynamic buffer element holding one resident entity reference.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBResidents : IBufferElementData
{
	public Entity Resident;
}

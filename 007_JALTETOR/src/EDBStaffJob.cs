/*
 * Buffer element of a staffed flag with job instance and definition ids; 128 fit in the chunk.
 */
using Unity.Entities;

namespace JALTETOR;

[InternalBufferCapacity(128)]
public struct EDBStaffJob : IBufferElementData
{
	public bool FunctionalWhenStaffed;

	public int JobInstanceID;

	public int JobDefinitionID;
}

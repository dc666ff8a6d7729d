using Unity.Entities;

namespace JALTETOR;

public struct EDBQueueMember : IBufferElementData
{
	public Entity Character;
}

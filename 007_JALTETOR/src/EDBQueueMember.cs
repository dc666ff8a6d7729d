using Unity.Entities;

namespace JALTETOR;

public struct EDBQueueMember : IBufferElementData
{
	public Entity Character;

	/// <summary>
	/// Two queue places are the same when they hold the same character.
	/// </summary>
	public static bool operator ==(EDBQueueMember a, EDBQueueMember b) => a.Character == b.Character;

	public static bool operator !=(EDBQueueMember a, EDBQueueMember b) => !(a == b);

	public override bool Equals(object obj) => obj is EDBQueueMember other && this == other;

	public override int GetHashCode() => Character.GetHashCode();
}

namespace JALTETOR;

/// <summary>
/// Identifies an AI object across saves by its spawn index; UNKNOWN stands for none.
/// </summary>
public struct PersistentAIID
{
	public static readonly PersistentAIID UNKNOWN = new PersistentAIID { SpawnIndex = -1 };

	public int SpawnIndex;
}

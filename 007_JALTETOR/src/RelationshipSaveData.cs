namespace JALTETOR;

/// <summary>
/// Persisted state of one relationship between two students, stored by ID so it can be resolved
/// again on load.
/// </summary>
public struct RelationshipSaveData
{
	// Fields
	public ERelationType RelationType; // 0x0
	public XPLevelSaveData XPLevel; // 0x4
	public int Student1ID; // 0xC
	public int Student2ID; // 0x10
	public float Cooldown; // 0x14
}

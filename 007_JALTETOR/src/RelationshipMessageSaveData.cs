namespace JALTETOR;

/// <summary>
/// Save record for a pending relationship message, keyed by student IDs rather than object
/// references.
/// </summary>
public struct RelationshipMessageSaveData
{
	// Fields
	public int LeadStudentID; // 0x0
	public int Student1ID; // 0x4
	public int Student2ID; // 0x8
}

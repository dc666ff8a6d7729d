namespace JALTETOR;

/// <summary>
/// Runtime state of one research project, tied to its definition by ID.
/// </summary>
public class ResearchProject : ISortableItem
{
	// Fields
	public float Points; // 0x10
	public bool Greenlit; // 0x14
	public bool Complete; // 0x15
	public int DefinitionID; // 0x18
}

using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// State for one character's search for a social match, tied to a definition by integer ID.
/// </summary>
public struct ECSocialMatch : IComponentData
{
	public Entity Item;

	public float TimeSinceLast;

	public bool IsLooking;

	public float MinNeed;

	public int DefinitionID;

	public int HackID;

	/// <summary>
	/// The match found: the partner entity, how far the pair is locked, and the graph to run.
	/// </summary>
	public Entity StudentOrGenericTutorial;
	public LockFlags Lock;
	public int Graph;

	[System.Flags]
	public enum LockFlags
	{
		None = 0,
		Full = 1
	}
}

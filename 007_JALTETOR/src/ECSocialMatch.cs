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
}

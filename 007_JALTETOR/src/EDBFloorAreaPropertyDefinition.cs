namespace JALTETOR;

/// <summary>
/// One property a floor area has, by the index of the machine component type it applies.
/// </summary>
public class EDBFloorAreaPropertyDefinition
{
	public int ComponentTypeIndex;

	/// <summary>
	/// Whether the property is applied when the room's modifiers are.
	/// </summary>
	public bool ProcessOnRoomModifier;
}

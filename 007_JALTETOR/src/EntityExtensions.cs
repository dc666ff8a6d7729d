namespace JALTETOR;

/// <summary>
/// Helpers over entity component types.
/// </summary>
public static class EntityExtensions
{
	/// <summary>
	/// The component ID of a component type index: its index without the type flags in the top bits.
	/// </summary>
	public static int GetComponentID(int componentTypeIndex) => componentTypeIndex & 0x00FFFFFF;
}

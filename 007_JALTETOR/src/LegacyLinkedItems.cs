namespace JALTETOR;

/// <summary>
/// The two items a road interaction links, as older saves stored them.
/// </summary>
public class LegacyLinkedItems
{
	public GameItemInstance ConnectionA { get; set; }
	public GameItemInstance ConnectionB { get; set; }

	/// <summary>
	/// True when both ends of the link are set.
	/// </summary>
	public bool AreLegacyLinkedItemsSet => ConnectionA != null && ConnectionB != null;

	public void ClearConnectionA(InteractionInstance interaction) => ConnectionA = null;

	public void ClearConnectionB(InteractionInstance interaction) => ConnectionB = null;
}

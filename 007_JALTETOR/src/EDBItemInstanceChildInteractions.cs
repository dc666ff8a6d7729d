using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The child interactions of an item that link to its parent item, with their locators.
/// </summary>
public class EDBItemInstanceChildInteractions
{
	public int ChildInteractionIndex;

	public List<InteractionLocatorData> LocatorData = new List<InteractionLocatorData>();
}

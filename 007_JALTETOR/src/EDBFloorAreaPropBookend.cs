using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// A floor area property told when an item on the area is created and destroyed: it keeps the items it was told of.
/// </summary>
public class EDBFloorAreaPropBookend : EDBFloorAreaPropertyDefinition
{
	public readonly HashSet<GameItemInstance> Items = new HashSet<GameItemInstance>();

	public void OnItemCreated(GameItemInstance item) => Items.Add(item);

	public void OnItemDestroyed(GameItemInstance item) => Items.Remove(item);
}

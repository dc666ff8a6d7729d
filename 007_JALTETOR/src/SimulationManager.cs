using BELLENO.Core.Entities;

namespace JALTETOR;

/// <summary>
/// Creates the simulation-side entities of the game's items.
/// </summary>
public class SimulationManager
{
	public void CreateItemEntity(GameItemInstance item, bool createProxyComponents)
	{
		item.AssignEntity(EntityManager.Active.CreateEntity());
		if (createProxyComponents)
		{
			item.CreatedProxyComponents = true;
			CreateItemInstances(item, item.EntityEntity);
		}
	}

	public void CreateItemInstances(GameItemInstance item, GameItemEntity itemEntity)
	{
		foreach (GameItemInstance child in item.ItemList)
		{
			if (child.EntityEntity.IsNull)
				CreateItemEntity(child, true);
			if (!itemEntity.ItemsChildren.Contains(child.EntityEntity))
				itemEntity.ItemsChildren.Add(child.EntityEntity);
		}
	}
}

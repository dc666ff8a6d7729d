/*
 * Sets up, when the system is created, an empty entity list and an ECItemUpgrade lookup for the
 * upgrade-item monitor task; UpdateAll and Tick have empty bodies, so updates change nothing.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

public class ESExecuteTaskMonitorUpgradeItem : ESExecuteTask<EDBTaskMonitorUpgradeItem>, ISystemPauseWithGame
{
	private List<Entity> _itemsUpgraded;

	private ComponentDataFromEntity<ECItemUpgrade> _cfeItemUpgrade;

	protected override void OnCreate()
	{
		// The base class's creation steps run before this system's own fields are set.
		base.OnCreate();
		_itemsUpgraded = new List<Entity>();
		_cfeItemUpgrade = GetComponentDataFromEntity<ECItemUpgrade>();
	}

	protected override void UpdateAll()
	{
	}

	private static void Tick(Entity graphEntity, ref EDBTaskMonitorUpgradeItem task, ref TransitionBlittable transition, ref EDBControlTask control, DynamicBuffer<EDBEntity> entityVars, in ComponentDataFromEntity<ECItemUpgrade> cfeItemUpgrade)
	{
	}
}

/*
 * A SystemBase system tagged ISystemPauseWithGame; its work goes in OnUpdate.
 */
using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR;

public class ESUpdateInteractionCooldown : SystemBase, ISystemPauseWithGame
{
	protected override void OnUpdate()
	{
	}
}

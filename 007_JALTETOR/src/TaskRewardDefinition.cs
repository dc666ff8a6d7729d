/*
 * Defines a reward task that builds EDBTaskReward elements. It holds a single reward and an array
 * of rewards as interface-typed serialized references, so each slot can hold any IReward
 * implementation.
 */
using System;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskRewardDefinition : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskReward>
{
	protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog) { }

	[SerializeReference]
	public IReward Reward;

	[SerializeReference]
	public IReward[] Rewards;

	public override void CreateBlittable(ref EDBTaskReward element, BELLENO.Core.GOOSE.GraphDefinition graph)
	{
	}
}

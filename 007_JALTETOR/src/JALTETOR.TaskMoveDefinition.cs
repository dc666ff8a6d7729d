/*
 * Turns an authored move task into an EDBTaskMove buffer element and round-trips the move's
 * runtime state through TaskMoveSaveData. CreateBlittable runs the base conversion first, copies
 * the flags, and bakes a static position into PositionValue, throwing for a dynamic one.
 * SaveInternal and RestoreSaveDataInternal copy the same four fields: position, rotation, nav
 * phase and stuck time.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[System.Serializable]
public class TaskMoveDefinition : TaskDefinition<EDBTaskMove>
{
	[SerializeReference]
	public IVector3 Pos;

	[SerializeReference]
	public IFloat Rot;

	[SerializeReference]
	public DynamicEntity Target;

	public bool CountTowardsCapacity;

	public bool StayInInteractionGraph;

	public bool StayInInteractionSocialGroup;

	public bool ResetOnFail;

	public float ResetOnFailTime;

	public bool BlockLostStatusEffect;

	public override void CreateBlittable(ref EDBTaskMove element, GraphDefinition graph)
	{
		base.CreateBlittable(ref element, graph);
		element.CountTowardsCapacity = CountTowardsCapacity;
		element.StayInInteractionGraph = StayInInteractionGraph;
		element.StayInInteractionSocialGroup = StayInInteractionSocialGroup;
		// Folds the toggle into one value: off gives 0, which EDBTaskMove.Run treats as no stuck
		// limit; on with ResetOnFailTime 5 makes Run return false once the path has been empty for
		// over 5 seconds.
		element.ResetOnFailMaxTime = (ResetOnFail ? ResetOnFailTime : 0f);
		element.BlockLostStatusEffect = BlockLostStatusEffect;
		// Writes the zero default back into the definition, so the error is logged once, not on
		// every conversion.
		if (Pos == null)
		{
			Pos = new StaticVector3
			{
				Value = Vector3.zero
			};
			UnityEngine.Debug.LogError("Pos isn't declared in Task Move so defaulting to position 0,0,0. Please explicitly define a position in the Node Graph");
		}
		if (Pos.ValueType == ValueType.Static)
		{
			element.PositionValue = ((StaticVector3)Pos).Get();
			return;
		}
		// Dynamic positions throw; any other type reaches the assert, which runs only in debug
		// builds.
		if (Pos.ValueType == ValueType.Dynamic)
		{
			throw new System.InvalidCastException("Task Move positions cannot use Dynamic value types, they should be Static");
		}
		System.Diagnostics.Debug.Assert(false, "Unrecognised transition function type " + Pos.ValueType);
	}

	protected override void RestoreSaveDataInternal(ref EDBTaskMove element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
	{
		base.RestoreSaveDataInternal(ref element, graph, in data, in parameters);
		// Unboxing throws InvalidCastException when data is not a TaskMoveSaveData.
		TaskMoveSaveData saveData = (TaskMoveSaveData)data;
		element.PositionValue = saveData.PositionValue;
		element.RotationValue = saveData.RotationValue;
		element.NavPhase = saveData.NavPhase;
		element.TimeStuck = saveData.TimeStuck;
	}

	protected override ITaskSaveData SaveInternal(in EDBTaskMove element)
	{
		TaskMoveSaveData result = default(TaskMoveSaveData);
		result.PositionValue = element.PositionValue;
		result.RotationValue = element.RotationValue;
		result.NavPhase = element.NavPhase;
		result.TimeStuck = element.TimeStuck;
		return result;
	}

	public override List<StaticString> GetEvents()
	{
		return null;
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
		if (context.SkeletonGraph == null)
		{
			ValidationHelpers.LogInfoExtra(withRuntimeLog, "Move Task will not do anything in the Interaction Builder");
		}
	}
}

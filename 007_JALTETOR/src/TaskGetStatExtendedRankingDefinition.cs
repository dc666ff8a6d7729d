/*
 * Defines, for authoring, a task that ranks a character's stat within a node search. It names a
 * float for the stat and an int for the rank. CreateBlittable resolves each reference against the
 * graph into an EDBTaskGetStatExtendedRanking element. ValidateDataInternal checks Target and
 * Breadth.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGetStatExtendedRankingDefinition : TaskDefinition<EDBTaskGetStatExtendedRanking>
{
	[SerializeReference]
	public DynamicEntity_Character Target;

	public NodeSearch Breadth;

	public TaskGetStatExtendedRankingDefinition.StatType Stat;

	public EAttribute Attribute;

	[SerializeReference]
	public DynamicFloat StoreStatTo;

	[SerializeReference]
	public DynamicInt StoreRankingTo;

	public override void CreateBlittable(ref EDBTaskGetStatExtendedRanking element, GraphDefinition graph)
	{
		base.CreateBlittable(ref element, graph);
		ActivityUtils.BlittableHelpers.ProcessEntityCharacter(this.Target, ref element.Target, graph);
		// The search scope goes through its own helper into the blittable SNodeSearch type.
		ActivityUtils.BlittableHelpers.ProcessNodeSearch(this.Breadth, ref element.Breadth, graph);
		element.Stat = this.Stat;
		element.Attribute = this.Attribute;
		ActivityUtils.BlittableHelpers.ProcessDynamicFloat(this.StoreStatTo, ref element.StoreStatTo, graph);
		// The rank slot uses the int helper, while the stat slot above uses the float helper.
		ActivityUtils.BlittableHelpers.ProcessDynamicInt(this.StoreRankingTo, ref element.StoreRankingTo, graph);
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
		// The label is fixed here, unlike the single-stat definition, whose label includes the
		// stat name.
		ActivityUtils.ValidateHelper validateHelper = new ActivityUtils.ValidateHelper(context, this, state, "get stat ranking");
		validateHelper.ValidateIsDefined<TaskGetStatExtendedRankingDefinition, DynamicEntity_Character>((TaskGetStatExtendedRankingDefinition s) => s.Target, s => s.Attribute == EAttribute.Target, withRuntimeLog);
		// Breadth is checked with no extra condition, so it is required whatever the Attribute is.
		validateHelper.ValidateIsDefined<TaskGetStatExtendedRankingDefinition, NodeSearch>((TaskGetStatExtendedRankingDefinition s) => s.Breadth, withRuntimeLog);
	}

	/// <summary>
	/// This enum is its own type with no ClubRating, so its values cannot stand in for the
	/// single-stat enum even where the names match.
	/// </summary>
	public enum StatType
	{
		Attribute,
		AcademicSkill,
		AssessmentScore
	}
}

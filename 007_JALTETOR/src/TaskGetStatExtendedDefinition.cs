/*
 * Defines, for authoring, a task that picks a character, a stat kind and an attribute, and names a
 * float to receive the value. CreateBlittable turns these references into an
 * EDBTaskGetStatExtended element for the graph. ValidateDataInternal checks the fields that must
 * be set.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGetStatExtendedDefinition : TaskDefinition<EDBTaskGetStatExtended>
{
	[SerializeReference]
	public DynamicEntity_Character Target;

	public TaskGetStatExtendedDefinition.StatType Stat;

	public EAttribute Attribute;

	[SerializeReference]
	public DynamicFloat StoreTo;

	public override void CreateBlittable(ref EDBTaskGetStatExtended element, GraphDefinition graph)
	{
		base.CreateBlittable(ref element, graph);
		// The character reference is resolved against the graph into a blittable entity handle,
		// not copied as is.
		ActivityUtils.BlittableHelpers.ProcessEntityCharacter(this.Target, ref element.Target, graph);
		element.Stat = this.Stat;
		element.Attribute = this.Attribute;
		ActivityUtils.BlittableHelpers.ProcessDynamicFloat(this.StoreTo, ref element.StoreTo, graph);
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
		// Concatenating the enum gives its name, so Stat set to ClubRating labels messages
		// "collect stat: ClubRating".
		ActivityUtils.ValidateHelper validateHelper = new ActivityUtils.ValidateHelper(context, this, state, "collect stat: " + this.Stat);
		// The second lambda passes a condition on Attribute being EAttribute.Target along with the
		// Target check.
		validateHelper.ValidateIsDefined<TaskGetStatExtendedDefinition, DynamicEntity_Character>((TaskGetStatExtendedDefinition s) => s.Target, s => s.Attribute == EAttribute.Target, withRuntimeLog);
		validateHelper.ValidateIsDefined<TaskGetStatExtendedDefinition, DynamicFloat>((TaskGetStatExtendedDefinition s) => s.StoreTo, withRuntimeLog);
	}

	/// <summary>
	/// Unity saves enums by number, so reordering these values changes what saved assets mean.
	/// </summary>
	public enum StatType
	{
		Attribute,
		AcademicSkill,
		AssessmentScore,
		ClubRating
	}
}

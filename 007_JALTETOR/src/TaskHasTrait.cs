/*
 * Serializable task definition, typed on EDBTaskHasTrait through TaskDefinition, that pairs a
 * character target with a trait definition.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskHasTrait : TaskDefinition<EDBTaskHasTrait>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

	/// <summary>
	/// SerializeReference stores Target by reference, so a subtype instance keeps its own fields.
	/// </summary>
	[SerializeReference]
	public DynamicEntity_Character Target;

	public CharacterTraitDefinition Trait;
}

using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Authoring side; its component type is EDBTaskHasTrait.
/// </summary>
[Serializable]
public class TaskHasTrait : TaskDefinition<EDBTaskHasTrait>
{
	[SerializeReference]
	public DynamicEntity_Character Target;

	public CharacterTraitDefinition Trait;
}

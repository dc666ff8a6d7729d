/*
 * Holds Unity-serialized settings for an area effect: a radius, a delay, a status effect
 * definition and a students-only flag, behind IComponentProxy.
 */
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR;

public class ECPAreaOfEffect : IComponentProxy
{
	[SerializeField]
	private bool StudentsOnly;

	[SerializeField]
	private float Radius;

	[SerializeField]
	private float TimeUntilEffect;

	[SerializeField]
	private CharacterStatusEffectBaseDefinition Effect;

	public void Add(EntityBuilder entityBuilder)
	{
	}

	public void AddType(EntityBuilder entityBuilder)
	{
	}
}

/*
 * Maps a student class score range to a status effect definition.
 */
using System;

namespace JALTETOR;

[Serializable]
public struct StudentClassEndStatusEffect
{
	public float MinScore;

	public float MaxScore;

	public CharacterStatusEffectDefinition StatusEffect;
}

/*
 * A ScriptableObjectWithID asset that stores a serialized array of entries, each pairing a float
 * Weight with a CharacterStatusEffectBaseDefinition. Its Choose method returns a
 * CharacterStatusEffectBaseDefinition.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001288")]
public class CharacterStatusEffectWeightedList : ScriptableObjectWithID
{
	/// <summary>
	/// The entry type is private, so only this class can build or read entries. Serializable lets
	/// Unity store each array element inline inside the asset.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2001289")]
	private class WeightedStatusEffect
	{
		[Token(Token = "0x4004E5A")]
		[FieldOffset(Offset = "0x10")]
		public float Weight;

		[Token(Token = "0x4004E5B")]
		[FieldOffset(Offset = "0x18")]
		public CharacterStatusEffectBaseDefinition StatusEffect;
	}

	[Token(Token = "0x4004E59")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private WeightedStatusEffect[] _statusEffects;

	[Token(Token = "0x60054AB")]
	[Address(RVA = "0x9FFF70", Offset = "0x9FE970", VA = "0x1809FFF70")]
	public CharacterStatusEffectBaseDefinition Choose()
	{
		return null;
	}
}

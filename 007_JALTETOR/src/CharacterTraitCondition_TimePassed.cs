/*
 * A serializable trait condition that holds one float, _timeInSeconds, and exposes IsValid for a
 * CharacterInstance.
 */
using System;
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x200128F")]
[Serializable]
public class CharacterTraitCondition_TimePassed : CharacterTraitCondition
{
	/// <summary>
	/// The field is private and serialized, so its value is set in Unity rather than by other code.
	/// </summary>
	[Token(Token = "0x4004E65")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private float _timeInSeconds;

	[Token(Token = "0x60054B6")]
	[Address(RVA = "0xA00410", Offset = "0x9FEE10", VA = "0x180A00410", Slot = "4")]
	public bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}
}

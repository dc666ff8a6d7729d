/*
 * A serializable trait condition that pairs an EAttribute with a float threshold and a three-way
 * Comparison mode. It exposes IsValid for a CharacterInstance, plus a static Compare that sorts
 * two floats into Equal, LessThan or GreaterThan.
 */
using System;
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x200128D")]
[Serializable]
public class CharacterTraitCondition_Attribute : CharacterTraitCondition
{
	/// <summary>
	/// Equal is the first member, so it has the value 0. A newly created condition therefore holds
	/// Equal in _comparison until serialized data sets another value.
	/// </summary>
	[Token(Token = "0x200128E")]
	private enum Comparison
	{
		[Token(Token = "0x4004E62")]
		Equal,
		[Token(Token = "0x4004E63")]
		LessThan,
		[Token(Token = "0x4004E64")]
		GreaterThan
	}

	[Token(Token = "0x4004E5E")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private EAttribute _type;

	[Token(Token = "0x4004E5F")]
	[FieldOffset(Offset = "0x14")]
	[SerializeField]
	private Comparison _comparison;

	[Token(Token = "0x4004E60")]
	[FieldOffset(Offset = "0x18")]
	[SerializeField]
	private float _compareValue;

	[Token(Token = "0x60054B3")]
	[Address(RVA = "0xA001E0", Offset = "0x9FEBE0", VA = "0x180A001E0", Slot = "4")]
	public bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}

	/// <summary>
	/// The method is private and static. It reads no instance fields and returns one of the three
	/// Comparison members for the two floats it is passed.
	/// </summary>
	[Token(Token = "0x60054B4")]
	[Address(RVA = "0xA003F0", Offset = "0x9FEDF0", VA = "0x180A003F0")]
	private static Comparison Compare(float lhs, float rhs)
	{
		return default(Comparison);
	}
}

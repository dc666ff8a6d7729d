/*
 * Describes a relationship modifier: an amount, a relation type and an inclusive-looking level
 * range from _minLevel to _maxLevel. All four are serialized and exposed through read-only
 * getters. Unlike most modifiers here, it overrides both Apply and ApplyConstant with their own
 * bodies, so it has both a one-time hook and a per-entity hook that receives deltaTime. Remove has
 * an empty body.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001240")]
public class CharacterModifier_Relationship : CharacterModifier
{
	[Token(Token = "0x4004D98")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private float _amount;

	[Token(Token = "0x4004D99")]
	[FieldOffset(Offset = "0x24")]
	[SerializeField]
	private ERelationType _type;

	/// <summary>
	/// Lower end of the level range; authored data should keep it no greater than _maxLevel.
	/// </summary>
	[Token(Token = "0x4004D9A")]
	[FieldOffset(Offset = "0x28")]
	[SerializeField]
	private int _minLevel;

	/// <summary>
	/// FormerlySerializedAs lets Unity read data saved under another field name into _maxLevel.
	/// Renaming this field again without keeping that attribute would lose the stored values.
	/// </summary>
	[Token(Token = "0x4004D9B")]
	[AttributeAttribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109F20", Offset = "0x109520")]
	[FieldOffset(Offset = "0x2C")]
	[SerializeField]
	private int _maxLevel;

	/// <summary>
	/// Getter only, like the other three properties, so the values change only through serialized
	/// data.
	/// </summary>
	[Token(Token = "0x17000C09")]
	public float Amount
	{
		[Token(Token = "0x600536D")]
		[Address(RVA = "0x7DCDC0", Offset = "0x7DB7C0", VA = "0x1807DCDC0")]
		get
		{
			return default(float);
		}
	}

	[Token(Token = "0x17000C0A")]
	public int MinLevel
	{
		[Token(Token = "0x600536E")]
		[Address(RVA = "0x7E30F0", Offset = "0x7E1AF0", VA = "0x1807E30F0")]
		get
		{
			return default(int);
		}
	}

	[Token(Token = "0x17000C0B")]
	public int MaxLevel
	{
		[Token(Token = "0x600536F")]
		[Address(RVA = "0x7E2CB0", Offset = "0x7E16B0", VA = "0x1807E2CB0")]
		get
		{
			return default(int);
		}
	}

	[Token(Token = "0x17000C0C")]
	public ERelationType Type
	{
		[Token(Token = "0x6005370")]
		[Address(RVA = "0x7E29D0", Offset = "0x7E13D0", VA = "0x1807E29D0")]
		get
		{
			return default(ERelationType);
		}
	}

	/// <summary>
	/// Returns false without assigning name or icon.
	/// </summary>
	[Token(Token = "0x6005371")]
	[Address(RVA = "0xC4AF20", Offset = "0xC49920", VA = "0x180C4AF20", Slot = "4")]
	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return default(bool);
	}

	[Token(Token = "0x6005372")]
	[Address(RVA = "0xC4B8E0", Offset = "0xC4A2E0", VA = "0x180C4B8E0", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	/// <summary>
	/// Receives deltaTime along with the entity, so a per-entity effect can scale with elapsed
	/// time. An optional command buffer and an interactor entity are also passed in.
	/// </summary>
	[Token(Token = "0x6005373")]
	[Address(RVA = "0xC4B940", Offset = "0xC4A340", VA = "0x180C4B940", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	/// <summary>
	/// Remove has an empty body, so nothing done by Apply or ApplyConstant is reversed here.
	/// </summary>
	[Token(Token = "0x6005374")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005375")]
	[Address(RVA = "0xC4C1A0", Offset = "0xC4ABA0", VA = "0x180C4C1A0")]
	public CharacterModifier_Relationship()
	{
	}
}

/*
 * Holds the settings for a locomotion animation override: a speed multiplier, an animation status
 * enum definition, a flair time range and an apply-immediately flag. All settings are private
 * serialized fields that are authored in the inspector. Only the first four are exposed, through
 * read-only getters, so code can read them but not change them. Apply and Remove are the paired
 * hooks for a CharacterInstance, ApplyConstant is the per-entity hook, and GetHUDDisplay supplies
 * the HUD entry.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary>
/// [Serializable] lets Unity store instances of this class inline in the field of whatever asset or
/// object holds them.
/// </summary>
[Token(Token = "0x2001238")]
[Serializable]
public class CharacterModifier_LocoAnimOverride : CharacterModifier
{
	[Token(Token = "0x4004D87")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private float _speedMultiplier;

	[Token(Token = "0x4004D88")]
	[FieldOffset(Offset = "0x28")]
	[SerializeField]
	private AnimationStatusEffectEnumDefinition _animationEnum;

	/// <summary>
	/// Lower end of the range bounded by _flairMaxTime; authored data should keep min no greater
	/// than max.
	/// </summary>
	[Token(Token = "0x4004D89")]
	[FieldOffset(Offset = "0x30")]
	[SerializeField]
	private float _flairMinTime;

	[Token(Token = "0x4004D8A")]
	[FieldOffset(Offset = "0x34")]
	[SerializeField]
	private float _flairMaxTime;

	/// <summary>
	/// No getter exposes this flag, so only this class can read it.
	/// </summary>
	[Token(Token = "0x4004D8B")]
	[FieldOffset(Offset = "0x38")]
	[SerializeField]
	private bool _applyImmediately;

	/// <summary>
	/// No property has a setter, so these values change only through serialized data.
	/// </summary>
	[Token(Token = "0x17000C04")]
	public float SpeedMultiplier
	{
		[Token(Token = "0x6005348")]
		[Address(RVA = "0x7DCDC0", Offset = "0x7DB7C0", VA = "0x1807DCDC0")]
		get
		{
			return default(float);
		}
	}

	[Token(Token = "0x17000C05")]
	public AnimationStatusEffectEnumDefinition AnimationEnum
	{
		[Token(Token = "0x6005349")]
		[Address(RVA = "0x7B6DF0", Offset = "0x7B57F0", VA = "0x1807B6DF0")]
		get
		{
			return default(AnimationStatusEffectEnumDefinition);
		}
	}

	[Token(Token = "0x17000C06")]
	public float FlairMinTime
	{
		[Token(Token = "0x600534A")]
		[Address(RVA = "0x7E3150", Offset = "0x7E1B50", VA = "0x1807E3150")]
		get
		{
			return default(float);
		}
	}

	[Token(Token = "0x17000C07")]
	public float FlairMaxTime
	{
		[Token(Token = "0x600534B")]
		[Address(RVA = "0x7DE7C0", Offset = "0x7DD1C0", VA = "0x1807DE7C0")]
		get
		{
			return default(float);
		}
	}

	/// <summary>
	/// Returns false without assigning name or icon.
	/// </summary>
	[Token(Token = "0x600534C")]
	[Address(RVA = "0xC46A40", Offset = "0xC45440", VA = "0x180C46A40", Slot = "4")]
	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return default(bool);
	}

	[Token(Token = "0x600534D")]
	[Address(RVA = "0xC46DD0", Offset = "0xC457D0", VA = "0x180C46DD0", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x600534E")]
	[Address(RVA = "0xC46F10", Offset = "0xC45910", VA = "0x180C46F10", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	/// <summary>
	/// The per-entity hook has an empty body; this modifier acts only through Apply and Remove on a
	/// CharacterInstance.
	/// </summary>
	[Token(Token = "0x600534F")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x6005350")]
	[Address(RVA = "0xC47050", Offset = "0xC45A50", VA = "0x180C47050")]
	public CharacterModifier_LocoAnimOverride()
	{
	}
}

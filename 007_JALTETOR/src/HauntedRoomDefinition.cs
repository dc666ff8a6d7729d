/*
 * Serialised asset defining one kind of haunting. It sets how fast the haunting level rises and
 * its cap, the room types it applies to and those it excludes, and the staff job tied to it. It
 * also holds a localised name and description and an icon reference. Finally, it lists what the
 * haunting does: effects while active, effects at its end, status effects on characters and
 * per-attribute rates.
 */
using System;
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000E9B")]
public class HauntedRoomDefinition : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	/// <summary>
	/// Both the rate and MaxLevel are floats, and saved progress is kept as a float Level in
	/// HauntedRoomSaveData, so fractional levels are possible.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E9E")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public float LevelRate;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E9F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
	public float MaxLevel;

	/// <summary>
	/// Allowed and excluded types are two plain arrays, and nothing here stops one type from
	/// appearing in both.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA0")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::JALTETOR.RoomType[] RoomTypes;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA1")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
	public global::JALTETOR.RoomType[] ExcludedRoomTypes;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA2")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
	public global::JALTETOR.StaffJobDefinitionHaunting Job;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA3")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
	public global::BELLENO.Core.Localisation.LocalisedString Name;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA4")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
	public global::BELLENO.Core.Localisation.LocalisedString Description;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA5")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
	public global::UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite IconReference;

	/// <summary>
	/// SerializeReference keeps each HauntedEffect's concrete subtype, so Effects and EndEffects
	/// can each mix effect kinds. Entries may be null.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA6")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
	[global::UnityEngine.SerializeReference]
	public global::JALTETOR.HauntedEffect[] Effects;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA7")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
	[global::UnityEngine.SerializeReference]
	public global::JALTETOR.HauntedEffect[] EndEffects;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA8")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
	public global::JALTETOR.CharacterStatusEffectBaseDefinition[] CharacterStatusEffects;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EA9")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
	public global::JALTETOR.HauntedRoomDefinition.EffectedAttribute[] CharacterAttributes;

	/// <summary>
	/// True while a haunting of this definition keeps characters from spawning.
	/// </summary>
	public bool DisallowSpawning;

	/// <summary>
	/// Nested Serializable class that pairs an attribute with a float rate, so CharacterAttributes
	/// can give each attribute its own rate. Nothing here stops the same attribute from being
	/// listed twice.
	/// </summary>
	[Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000E9C")]
	public class EffectedAttribute
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003EAA")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public EAttribute Attribute;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4003EAB")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
		public float Rate;
	}
}

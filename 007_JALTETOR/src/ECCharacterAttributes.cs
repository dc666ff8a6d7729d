/*
 * Character attribute component: eleven AttributeValue fields for needs and state, multipliers,
 * happiness targets, per-update AttributeSet buckets and other character data. Static helpers read
 * a value, a needs value or a disabled state for an EAttribute through an in reference, which
 * avoids copying this large struct. Other helpers give an attribute's display name and an icon
 * that depends on both the attribute and a value.
 */
using Il2CppDummyDll;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [Token(Token = "0x2000D84")]
    public struct ECCharacterAttributes : IComponentData
	{
		[Token(Token = "0x4003AFF")]
		[FieldOffset(Offset = "0x0")]
		public static readonly EAttribute[] Needs;

		/// <summary>
		/// Energy, Happiness, Hygiene, Food, Drink, ToiletComfort, Litter, Social, Health, Sober
		/// and Fun are the eleven AttributeValue fields of this struct.
		/// </summary>
		[Token(Token = "0x4003B00")]
		[FieldOffset(Offset = "0x0")]
		public AttributeValue Energy;

		[Token(Token = "0x4003B01")]
		[FieldOffset(Offset = "0x10")]
		public AttributeValue Happiness;

		[Token(Token = "0x4003B02")]
		[FieldOffset(Offset = "0x20")]
		public AttributeValue Hygiene;

		[Token(Token = "0x4003B03")]
		[FieldOffset(Offset = "0x30")]
		public AttributeValue Food;

		[Token(Token = "0x4003B04")]
		[FieldOffset(Offset = "0x40")]
		public AttributeValue Drink;

		[Token(Token = "0x4003B05")]
		[FieldOffset(Offset = "0x50")]
		public AttributeValue ToiletComfort;

		[Token(Token = "0x4003B06")]
		[FieldOffset(Offset = "0x60")]
		public AttributeValue Litter;

		[Token(Token = "0x4003B07")]
		[FieldOffset(Offset = "0x70")]
		public AttributeValue Social;

		[Token(Token = "0x4003B08")]
		[FieldOffset(Offset = "0x80")]
		public AttributeValue Health;

		[Token(Token = "0x4003B09")]
		[FieldOffset(Offset = "0x90")]
		public AttributeValue Sober;

		[Token(Token = "0x4003B0A")]
		[FieldOffset(Offset = "0xA0")]
		public AttributeValue Fun;

		[Token(Token = "0x4003B0B")]
		[FieldOffset(Offset = "0xB0")]
		public float EnergyMultiplier;

		[Token(Token = "0x4003B0C")]
		[FieldOffset(Offset = "0xB4")]
		public float FunModifierMultiplier;

		[Token(Token = "0x4003B0D")]
		[FieldOffset(Offset = "0xB8")]
		public float TargetHappiness;

		[Token(Token = "0x4003B0E")]
		[FieldOffset(Offset = "0xBC")]
		public float TargetHappinessModifier;

		[Token(Token = "0x4003B0F")]
		[FieldOffset(Offset = "0xC0")]
		public float TargetHappinessQualificationModifier;

		public int DefinitionID;
		public float XpMultiplier;
		public float currentEnergy;
		public float maximumEnergy;
		public float energyUpkeepECS;
		public float mindfulness;
		public float mindfulnessRate;
		public float rating;
		public float mood;
		public int currentRoomId;
		/// <summary>
		/// Entity reference, so the component points to a job rather than holding it.
		/// </summary>
		public Entity runningJob;
		public int megaMashed;

		[Token(Token = "0x4003AFE")]
		public const int Max = 11;

		/// <summary>
		/// The five attribute sets that ESAttributePreUpdate resets at the start of each update.
		/// </summary>
		public AttributeSet raw;
		/// <summary>
		/// The pre, post, block and dampening sets share the AttributeSet type with raw.
		/// </summary>
		public AttributeSet pre;
		public AttributeSet post;
		public AttributeSet block;
		public AttributeSet dampening;

		public CharacterId characterId;

		public int language;

		/// <summary>
		/// One set of per-attribute values collected during an update.
		/// </summary>
		public struct AttributeSet
		{
			public float Value;

			/// <summary>A cleared set, ready for the next update.</summary>
			public AttributeSet ResetForPreUpdate() => default;
		}

		/// <summary>
		/// Wrapper struct, so the int ID cannot be mixed up by type with other integers.
		/// </summary>
		public struct CharacterId
		{
			public int id;
		}

		[Token(Token = "0x60040AC")]
		[Address(RVA = "0xE39620", Offset = "0xE38020", VA = "0x180E39620")]
		public static bool IsDisabled([System.Runtime.InteropServices.In] ref ECCharacterAttributes attributes, EAttribute attribute)
		{
			return default;
		}

		[Token(Token = "0x60040AD")]
		[Address(RVA = "0xE396B0", Offset = "0xE380B0", VA = "0x180E396B0")]
		public static float GetValue([System.Runtime.InteropServices.In] ref ECCharacterAttributes attributes, EAttribute attribute)
		{
			return default;
		}

		[Token(Token = "0x60040AE")]
		[Address(RVA = "0xE39750", Offset = "0xE38150", VA = "0x180E39750")]
		public static float GetNeedsValue([System.Runtime.InteropServices.In] ref ECCharacterAttributes attributes, EAttribute attribute)
		{
			return default;
		}

		[Token(Token = "0x60040AF")]
		[Address(RVA = "0xE39850", Offset = "0xE38250", VA = "0x180E39850")]
		public static string GetDisplayName(EAttribute attribute)
		{
			return default;
		}

		[Token(Token = "0x60040B0")]
		[Address(RVA = "0xE39A20", Offset = "0xE38420", VA = "0x180E39A20")]
		public static AssetReferenceAtlasedSprite GetIcon(EAttribute type, float value)
		{
			return default;
		}

		[Token(Token = "0x60040B1")]
		[Address(RVA = "0xE3A100", Offset = "0xE38B00", VA = "0x180E3A100")]
		static ECCharacterAttributes()
		{
		}
	}
}

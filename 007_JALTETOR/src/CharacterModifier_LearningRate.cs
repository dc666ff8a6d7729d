/*
 * Declares a character modifier that holds one float, Multiplier, and overrides the HUD,
 * per-entity, apply and remove hooks of the CharacterModifier base. As written, every override
 * leaves the character and entity unchanged, and GetHUDDisplay reports false.
 */
using Il2CppDummyDll;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001234")]
public class CharacterModifier_LearningRate : CharacterModifier
{
	/// <summary>
	/// Unity's MinAttribute only limits what the inspector accepts; values assigned from code are
	/// not clamped.
	/// </summary>
	[Token(Token = "0x4004D84")]
	[AttributeAttribute(Name = "MinAttribute", RVA = "0x1069F0", Offset = "0x105FF0")]
	[FieldOffset(Offset = "0x20")]
	public float Multiplier;

	/// <summary>
	/// name and icon are passed by ref so an override can fill them in; this one assigns neither
	/// and returns false.
	/// </summary>
	[Token(Token = "0x6005337")]
	[Address(RVA = "0xC46660", Offset = "0xC45060", VA = "0x180C46660", Slot = "4")]
	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return default(bool);
	}

	[Token(Token = "0x6005338")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x6005339")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x600533A")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	[Token(Token = "0x600533B")]
	[Address(RVA = "0xC46950", Offset = "0xC45350", VA = "0x180C46950")]
	public CharacterModifier_LearningRate()
	{
	}
}

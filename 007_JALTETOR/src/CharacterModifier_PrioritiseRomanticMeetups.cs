/*
 * Declares a character modifier with one public tuning value, ActionRelationshipScoreBoost. It
 * overrides the HUD, apply, per-entity and remove hooks; the hook bodies are empty, and
 * GetHUDDisplay reports false.
 */
using Il2CppDummyDll;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x200123E")]
public class CharacterModifier_PrioritiseRomanticMeetups : CharacterModifier
{
	/// <summary>
	/// This is a plain public field with no inspector constraint, so negative values are accepted.
	/// </summary>
	[Token(Token = "0x4004D93")]
	[FieldOffset(Offset = "0x20")]
	public float ActionRelationshipScoreBoost;

	/// <summary>
	/// Returns false without assigning name or icon.
	/// </summary>
	[Token(Token = "0x6005362")]
	[Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return default(bool);
	}

	[Token(Token = "0x6005363")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005364")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x6005365")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005366")]
	[Address(RVA = "0xC4A950", Offset = "0xC49350", VA = "0x180C4A950")]
	public CharacterModifier_PrioritiseRomanticMeetups()
	{
	}
}

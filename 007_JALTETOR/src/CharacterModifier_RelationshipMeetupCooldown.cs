/*
 * Declares a character modifier that holds one public float, Cooldown. It overrides the HUD,
 * apply, per-entity and remove hooks of the CharacterModifier base; the hook bodies are empty, and
 * GetHUDDisplay reports false.
 */
using Il2CppDummyDll;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001241")]
public class CharacterModifier_RelationshipMeetupCooldown : CharacterModifier
{
	/// <summary>
	/// This is a plain public field with no inspector constraint, so zero and negative values are
	/// accepted.
	/// </summary>
	[Token(Token = "0x4004D9C")]
	[FieldOffset(Offset = "0x20")]
	public float Cooldown;

	/// <summary>
	/// Returns false without assigning name or icon.
	/// </summary>
	[Token(Token = "0x6005376")]
	[Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return default(bool);
	}

	[Token(Token = "0x6005377")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005378")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x6005379")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	[Token(Token = "0x600537A")]
	[Address(RVA = "0xC4C1F0", Offset = "0xC4ABF0", VA = "0x180C4C1F0")]
	public CharacterModifier_RelationshipMeetupCooldown()
	{
	}
}

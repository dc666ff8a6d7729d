/*
 * Holds a chance range, an array of project ids and a static list shared by every instance.
 * GetProject takes an academic skill value and returns a ResearchProjectDefinition. The Apply,
 * per-entity and remove hooks have empty bodies, so the modifier is used by calling GetProject
 * directly.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x200123F")]
public class CharacterModifier_RandomResearchProject : CharacterModifier
{
	/// <summary>
	/// Lower end of the range bounded by _maxChancePercent; authored data should keep min no
	/// greater than max.
	/// </summary>
	[Token(Token = "0x4004D94")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private float _minChancePercent;

	[Token(Token = "0x4004D95")]
	[FieldOffset(Offset = "0x24")]
	[SerializeField]
	private float _maxChancePercent;

	/// <summary>
	/// Project ids stored as plain ints rather than as references to definitions.
	/// </summary>
	[Token(Token = "0x4004D96")]
	[FieldOffset(Offset = "0x28")]
	[SerializeField]
	private int[] _projects;

	/// <summary>
	/// Static, so one list is shared by every instance and by all callers of GetProject.
	/// </summary>
	[Token(Token = "0x4004D97")]
	[FieldOffset(Offset = "0x0")]
	private static List<ResearchProjectDefinition> _cache;

	[Token(Token = "0x6005367")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x6005368")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005369")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	/// <summary>
	/// As written, it returns null for any academicSkill.
	/// </summary>
	[Token(Token = "0x600536A")]
	[Address(RVA = "0xC4A9B0", Offset = "0xC493B0", VA = "0x180C4A9B0")]
	public ResearchProjectDefinition GetProject(float academicSkill)
	{
		return default(ResearchProjectDefinition);
	}

	[Token(Token = "0x600536B")]
	[Address(RVA = "0xC4AE00", Offset = "0xC49800", VA = "0x180C4AE00")]
	public CharacterModifier_RandomResearchProject()
	{
	}

	/// <summary>
	/// The static constructor runs once, before the type is first used; its body is empty.
	/// </summary>
	[Token(Token = "0x600536C")]
	[Address(RVA = "0xC4AE60", Offset = "0xC49860", VA = "0x180C4AE60")]
	static CharacterModifier_RandomResearchProject()
	{
	}
}

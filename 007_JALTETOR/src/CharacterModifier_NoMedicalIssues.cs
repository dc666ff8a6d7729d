/*
 * Declares a character modifier with no fields, so every instance is interchangeable. Its Apply,
 * ApplyConstant and Remove overrides all have empty bodies.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200123A")]
public class CharacterModifier_NoMedicalIssues : CharacterModifier
{
	[Token(Token = "0x6005355")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005356")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x6005357")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	/// <summary>
	/// There are no fields to set, so construction only runs the base constructor.
	/// </summary>
	[Token(Token = "0x6005358")]
	[Address(RVA = "0xC471C0", Offset = "0xC45BC0", VA = "0x180C471C0")]
	public CharacterModifier_NoMedicalIssues()
	{
	}
}

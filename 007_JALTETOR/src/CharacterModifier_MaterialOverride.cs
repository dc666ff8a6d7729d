/*
 * Wraps one serialized CharacterModuleMaterialOverride, so a character modifier can hand it to a
 * character through the Apply and Remove hooks. The field is authored in the inspector and exposed
 * read-only through MaterialOverride.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001239")]
public class CharacterModifier_MaterialOverride : CharacterModifier
{
	[Token(Token = "0x4004D8C")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private CharacterModuleMaterialOverride _materialOverride;

	/// <summary>
	/// Getter only, so code can read the override but cannot replace the reference.
	/// </summary>
	[Token(Token = "0x17000C08")]
	public CharacterModuleMaterialOverride MaterialOverride
	{
		[Token(Token = "0x6005351")]
		[Address(RVA = "0x753510", Offset = "0x751F10", VA = "0x180753510")]
		get
		{
			return default(CharacterModuleMaterialOverride);
		}
	}

	[Token(Token = "0x6005352")]
	[Address(RVA = "0xC470C0", Offset = "0xC45AC0", VA = "0x180C470C0", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x6005353")]
	[Address(RVA = "0xC47140", Offset = "0xC45B40", VA = "0x180C47140", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	/// <summary>
	/// The per-entity hook has an empty body, so nothing happens for entities reached only through
	/// this path.
	/// </summary>
	[Token(Token = "0x6005354")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}
}

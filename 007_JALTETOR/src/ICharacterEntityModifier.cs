/*
 * Contract for a change applied to a character's ECS entity, with the entity passed to Apply.
 */
using Unity.Entities;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001206")]
public interface ICharacterEntityModifier
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x600527E")]
	void Apply(global::Unity.Entities.Entity entity);
}

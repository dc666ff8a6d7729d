/*
 * Contract for an event run from an animation state. Execute receives the owning character
 * component along with the animation's base parameter, tier and suffix.
 */
namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200078B")]
public interface IAnimStateEvent
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x60019E0")]
	void Execute(global::JALTETOR.CharacterComponent owner, global::JALTETOR.AnimParam baseParam, global::JALTETOR.AnimTier tier, global::JALTETOR.AnimSuffix animSuffix);
}

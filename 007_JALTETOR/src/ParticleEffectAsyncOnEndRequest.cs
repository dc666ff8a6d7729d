/*
 * Subclasses ParticleEffectAsyncRequest. Its HandleEffect override takes an effect GameObject and
 * returns a float, which is 0 as written.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x200123C")]
public class ParticleEffectAsyncOnEndRequest : ParticleEffectAsyncRequest
{
	[Token(Token = "0x600535C")]
	[Address(RVA = "0xBD9E20", Offset = "0xBD8820", VA = "0x180BD9E20", Slot = "4")]
	protected override float HandleEffect(GameObject effect)
	{
		return default(float);
	}
}

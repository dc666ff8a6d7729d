/*
 * Subclasses ParticleEffectAsyncRequest. Its HandleEffect override takes an effect GameObject and
 * returns a float, which is 0 as written.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x200123B")]
public class ParticleEffectAsyncOnStartRequest : ParticleEffectAsyncRequest
{
	[Token(Token = "0x600535A")]
	[Address(RVA = "0xBDA000", Offset = "0xBD8A00", VA = "0x180BDA000", Slot = "4")]
	protected override float HandleEffect(GameObject effect)
	{
		return default(float);
	}
}

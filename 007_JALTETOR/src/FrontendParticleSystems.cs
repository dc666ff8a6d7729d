using Il2CppDummyDll;
using JALTETOR;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001758")]
public class FrontendParticleSystems : MonoBehaviour
{
	[Token(Token = "0x6006B14")]
	[Address(RVA = "0xAA8F30", Offset = "0xAA7930", VA = "0xAA8F30")]
	public void SetParticleSystemsEnabled(bool enable)
	{
	}

	/// <summary>
	/// Filled in the inspector.
	/// </summary>
	[Token(Token = "0x4005D2D")]
	[SerializeField]
	[FieldOffset(Offset = "0x18")]
	private ParticleSystem[] _particleSystems;
}

/*
 * Configures two particle effects for a character modifier, one for the start and one for the end.
 * Each effect is given as an addressable GameObject reference, a socket name and a duration. Apply
 * and Remove are the start and end hooks, and the private static GetSocket maps a transform and a
 * socket name to a Transform.
 */
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x200123D")]
public class CharacterModifier_ParticleEffect : CharacterModifier
{
	/// <summary>
	/// AssetReferenceT&lt;GameObject&gt; limits the inspector picker to GameObject assets, and the
	/// asset is loaded through Addressables rather than held as a direct reference.
	/// </summary>
	[Token(Token = "0x4004D8D")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private AssetReferenceT<GameObject> _effectOnStart;

	/// <summary>
	/// Name passed to GetSocket to choose where the start effect attaches.
	/// </summary>
	[Token(Token = "0x4004D8E")]
	[FieldOffset(Offset = "0x28")]
	[SerializeField]
	private string _socketOnStart;

	[Token(Token = "0x4004D8F")]
	[FieldOffset(Offset = "0x30")]
	[SerializeField]
	private float _durationOnStart;

	/// <summary>
	/// The end-effect fields mirror the three start-effect fields, so the two effects are
	/// configured independently.
	/// </summary>
	[Token(Token = "0x4004D90")]
	[FieldOffset(Offset = "0x38")]
	[SerializeField]
	private AssetReferenceT<GameObject> _effectOnEnd;

	[Token(Token = "0x4004D91")]
	[FieldOffset(Offset = "0x40")]
	[SerializeField]
	private string _socketOnEnd;

	[Token(Token = "0x4004D92")]
	[FieldOffset(Offset = "0x48")]
	[SerializeField]
	private float _durationOnEnd;

	[Token(Token = "0x600535D")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
	public override void ApplyConstant(Unity.Entities.Entity entity, float deltaTime, Unity.Entities.EntityCommandBuffer? commandBuffer, Unity.Entities.Entity interactor)
	{
	}

	[Token(Token = "0x600535E")]
	[Address(RVA = "0xC47210", Offset = "0xC45C10", VA = "0x180C47210", Slot = "7")]
	public override void Apply(CharacterInstance character)
	{
	}

	[Token(Token = "0x600535F")]
	[Address(RVA = "0xC474C0", Offset = "0xC45EC0", VA = "0x180C474C0", Slot = "8")]
	public override void Remove(CharacterInstance character)
	{
	}

	/// <summary>
	/// Being static, the result depends only on the two arguments; as written it returns null.
	/// </summary>
	[Token(Token = "0x6005360")]
	[Address(RVA = "0xC47860", Offset = "0xC46260", VA = "0x180C47860")]
	private static Transform GetSocket(Transform transform, string socketName)
	{
		return default(Transform);
	}

	[Token(Token = "0x6005361")]
	[Address(RVA = "0xC47980", Offset = "0xC46380", VA = "0x180C47980")]
	public CharacterModifier_ParticleEffect()
	{
	}
}

using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering;

namespace JALTETOR;

[Token(Token = "0x200175D")]
public partial class LightingConfig : ScriptableObjectWithID
{
	[Token(Token = "0x6006B26")]
	[Address(RVA = "0x1108C40", Offset = "0x1107640", VA = "0x1108C40")]
	public static Vector3 GetLightDirection(bool isExterior)
	{
		return default(Vector3);
	}

	[Token(Token = "0x6006B27")]
	[Address(RVA = "0x1108CB0", Offset = "0x11076B0", VA = "0x1108CB0")]
	public void CacheLightDirections()
	{
	}

	[Token(Token = "0x4005D40")]
	[FieldOffset(Offset = "0x20")]
	public AssetReferenceT<Material> SkyboxMaterial;

	[Token(Token = "0x4005D41")]
	[FieldOffset(Offset = "0x28")]
	public Color GlobalAmbientLighting;

	[Token(Token = "0x4005D42")]
	[FieldOffset(Offset = "0x38")]
	public LightingEnvironmentConfig ExteriorLightingEnvironmentConfig;

	[Token(Token = "0x4005D43")]
	[FieldOffset(Offset = "0x40")]
	public Vector3 ExteriorLightDirection;

	[Token(Token = "0x4005D44")]
	[FieldOffset(Offset = "0x4C")]
	public float ExteriorShadowBias;

	[Token(Token = "0x4005D45")]
	[FieldOffset(Offset = "0x50")]
	public float ExteriorShadowNormalBias;

	[Token(Token = "0x4005D46")]
	[FieldOffset(Offset = "0x54")]
	public Vector3 InteriorLightDirection;

	[Token(Token = "0x4005D47")]
	[FieldOffset(Offset = "0x60")]
	public float InteriorShadowBias;

	[Token(Token = "0x4005D48")]
	[FieldOffset(Offset = "0x64")]
	public float InteriorShadowNormalBias;

	/// <summary>
	/// Scale applied to indirect lighting across the scene.
	/// </summary>
	[Token(Token = "0x4005D49")]
	[FieldOffset(Offset = "0x68")]
	public float IndirectLightingStrength;

	[Token(Token = "0x4005D4A")]
	[FieldOffset(Offset = "0x70")]
	public VolumeProfile PostProcessingVolume;

	[Token(Token = "0x4005D4B")]
	[FieldOffset(Offset = "0x78")]
	public float AmbientOcclusionMaxDistance;

	[Token(Token = "0x4005D4C")]
	[FieldOffset(Offset = "0x7C")]
	public float AmbientOcclusionDistanceFalloff;

	[Token(Token = "0x4005D4D")]
	[FieldOffset(Offset = "0x80")]
	public Color AmbientOcclusionBaseColor;

	[Token(Token = "0x4005D4E")]
	[FieldOffset(Offset = "0x90")]
	public bool EnableFog;

	[Token(Token = "0x4005D4F")]
	[FieldOffset(Offset = "0x94")]
	public Color FogColor;

	/// <summary>
	/// Density applies to exponential fog; the start and end distances apply to linear fog.
	/// </summary>
	[Token(Token = "0x4005D50")]
	[FieldOffset(Offset = "0xA4")]
	public float FogDensity;

	[Token(Token = "0x4005D51")]
	[FieldOffset(Offset = "0xA8")]
	public FogMode FogMode;

	[Token(Token = "0x4005D52")]
	[FieldOffset(Offset = "0xAC")]
	public float FogStartDistance;

	[Token(Token = "0x4005D53")]
	[FieldOffset(Offset = "0xB0")]
	public float FogEndDistance;

	[Token(Token = "0x4005D54")]
	[FieldOffset(Offset = "0xB4")]
	public bool EnableHauntedRoomFlickering;

	/// <summary>
	/// Static, so the most recently cached config applies to every scene.
	/// </summary>
	[Token(Token = "0x4005D55")]
	[FieldOffset(Offset = "0x0")]
	private static Vector3 CachedExteriorLightDirection;

	[Token(Token = "0x4005D56")]
	[FieldOffset(Offset = "0xC")]
	private static Vector3 CachedInteriorLightDirection;

	/// <summary>
	/// The exterior environment kept for code that has no LightingConfig instance.
	/// </summary>
	[Token(Token = "0x4005D57")]
	[FieldOffset(Offset = "0x18")]
	public static LightingEnvironmentConfig CachedExteriorLightingEnvironmentConfig;
}

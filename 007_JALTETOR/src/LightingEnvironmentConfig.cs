using System;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering;

namespace JALTETOR;

[Token(Token = "0x200175E")]
public partial class LightingEnvironmentConfig : ScriptableObjectWithID
{
	[Token(Token = "0x1700119E")]
	public Vector4 MainLightColorAndIntensity
	{
		[Token(Token = "0x6006B29")]
		[Address(RVA = "0x1108E20", Offset = "0x1107820", VA = "0x1108E20")]
		get
		{
			return default(Vector4);
		}
	}

	[Token(Token = "0x1700119F")]
	public Vector4 AmbientLightColorAndIntensity
	{
		[Token(Token = "0x6006B2A")]
		[Address(RVA = "0x1108E40", Offset = "0x1107840", VA = "0x1108E40")]
		get
		{
			return default(Vector4);
		}
	}

	[Token(Token = "0x170011A0")]
	public Vector4 LightingParameters
	{
		[Token(Token = "0x6006B2B")]
		[Address(RVA = "0x1108E80", Offset = "0x1107880", VA = "0x1108E80")]
		get
		{
			return default(Vector4);
		}
	}

	[Token(Token = "0x170011A1")]
	public Vector4 RoomFalloffVars
	{
		[Token(Token = "0x6006B2C")]
		[Address(RVA = "0x1108EA0", Offset = "0x11078A0", VA = "0x1108EA0")]
		get
		{
			return default(Vector4);
		}
	}

	[Token(Token = "0x170011A2")]
	public Vector4 RoomFalloffColorVar
	{
		[Token(Token = "0x6006B2D")]
		[Address(RVA = "0x1108EC0", Offset = "0x11078C0", VA = "0x1108EC0")]
		get
		{
			return default(Vector4);
		}
	}

	[Token(Token = "0x4005D58")]
	[FieldOffset(Offset = "0x20")]
	public Color MainLightColor;

	[Token(Token = "0x4005D59")]
	[FieldOffset(Offset = "0x30")]
	public float MainLightIntensity;

	[Token(Token = "0x4005D5A")]
	[FieldOffset(Offset = "0x34")]
	public float ShadowStrength;

	[Token(Token = "0x4005D5B")]
	[FieldOffset(Offset = "0x38")]
	public Color AmbientLightColor;

	[Token(Token = "0x4005D5C")]
	[FieldOffset(Offset = "0x48")]
	public float AmbientLightIntensity;

	[Token(Token = "0x4005D5D")]
	[FieldOffset(Offset = "0x4C")]
	public float ImageBasedLightingIntensity;

	[Token(Token = "0x4005D5E")]
	[FieldOffset(Offset = "0x50")]
	public Color IndirectColorTint;

	[Token(Token = "0x4005D5F")]
	[FieldOffset(Offset = "0x60")]
	public float IndirectLightingIntensity;

	/// <summary>
	/// Darkens lighting toward room edges.
	/// </summary>
	[Token(Token = "0x4005D60")]
	[FieldOffset(Offset = "0x64")]
	public float RoomFalloffStrength;

	[Token(Token = "0x4005D61")]
	[FieldOffset(Offset = "0x68")]
	public float RoomFalloffThickness;

	[Token(Token = "0x4005D62")]
	[FieldOffset(Offset = "0x6C")]
	public float RoomFalloffHeight;

	[Token(Token = "0x4005D63")]
	[FieldOffset(Offset = "0x70")]
	public Color RoomFalloffColor;

	/// <summary>
	/// The low and high cubemaps allow a choice by quality setting.
	/// </summary>
	[Token(Token = "0x4005D64")]
	[FieldOffset(Offset = "0x80")]
	public AssetReferenceT<Cubemap> ReflectionCubemapLow;

	[Token(Token = "0x4005D65")]
	[FieldOffset(Offset = "0x88")]
	public AssetReferenceT<Cubemap> ReflectionCubemapHigh;

	[Token(Token = "0x4005D66")]
	[FieldOffset(Offset = "0x90")]
	public SphericalHarmonicsCoefficients SphericalHarmonics;

	[Token(Token = "0x4005D67")]
	[FieldOffset(Offset = "0x98")]
	public AssetReferenceT<Material> SkyMaterial;

	[Token(Token = "0x4005D68")]
	[FieldOffset(Offset = "0xA0")]
	public Color SkyColor;

	/// <summary>
	/// Used to decide between exterior and interior light direction and shadow bias.
	/// </summary>
	[Token(Token = "0x4005D69")]
	[FieldOffset(Offset = "0xB0")]
	public bool IsExterior;

	/// <summary>
	/// Not serialized, so it is assigned at runtime and is zero until then.
	/// </summary>
	[Token(Token = "0x4005D6A")]
	[NonSerialized]
	[FieldOffset(Offset = "0xB4")]
	public int EnvironmentID;
}

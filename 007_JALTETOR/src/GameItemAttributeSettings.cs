/*
 * Serialised asset for item attribute visuals. The gradient texture is an Addressables reference
 * that must be loaded before use, while the base colour is stored directly.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A24")]
public class GameItemAttributeSettings : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002902")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::UnityEngine.AddressableAssets.AssetReferenceT<global::UnityEngine.Texture2D> GradientTexture;

	/// <summary>
	/// If it is never set in the asset, it stays at the Color default of zero in every channel,
	/// which is transparent black.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002903")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::UnityEngine.Color BaseColor;
}

/*
 * Serializable struct that pairs an icon with localised text. The icon can be given directly as a
 * Sprite or as an atlased sprite reference loaded through Addressables. Nothing here says which
 * one is used if both are set.
 */
using System;
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Localisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Serializable]
[Il2CppDummyDll.TokenAttribute(Token = "0x2000B92")]
public struct FunctionalDescriptor
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x400310C")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public global::UnityEngine.Sprite Icon;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400310D")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
	public global::UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite IconReference;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400310E")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	public global::BELLENO.Core.Localisation.LocalisedString Text;
}

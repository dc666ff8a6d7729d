/*
 * Abstract serialised asset for a floor area's look: a floor material held as an Addressables
 * reference, which must be loaded before use, and a lighting setup. Each concrete subclass must
 * supply Create.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001CA7")]
public abstract class FloorAreaVisualDefinition : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4008A1E")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::UnityEngine.AddressableAssets.AssetReferenceT<global::UnityEngine.Material> FloorMaterial;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4008A1F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::JALTETOR.LightingEnvironmentConfig LightingEnvironmentConfig;

	/// <summary>
	/// Builds the FloorAreaVisual for the given FloorAreaInstance; each subclass decides which
	/// concrete visual it returns.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6008EEE")]
	public abstract global::JALTETOR.FloorAreaVisual Create(global::JALTETOR.FloorAreaInstance floorArea);
}
